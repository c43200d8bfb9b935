/*
 * Converts query text into a stream of Token objects, each holding a numeric kind, the characters
 * read, and its line, column and position. InitInternal fills the ignore and start tables that
 * QueryScanner4 inherits from BaseScanner. NextToken uses the start table to choose a first state,
 * then runs a hand-written state machine in which goto moves between cases as characters are
 * consumed. Plain words go to CheckLiteral, which can turn them into keyword kinds through two
 * parallel arrays. When comments are enabled, ReadLineComment and ReadBlockComment are tried
 * first, and each rewinds the scanner's position state when the text proves not to be a comment.
 */
using System;
using System.Text;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

/// <summary>
/// The scanner scans the query text and translates character strings into "token" symbols. 
/// </summary>
internal class QueryScanner4 : BaseScanner
{
	public const int MaxCharCount = 65536;
	/// <summary>
	/// InvalidToken and ErrorToken share the value 271. NextToken assigns InvalidToken to every
	/// character sequence that no state accepts, keeping the characters read so far as the token
	/// value.
	/// </summary>
	public const int InvalidToken = 271;
	public const int ErrorToken = 271;
	/// <summary>
	/// EndOfInput is the kind NextToken returns once ch is -1, which happens when no characters
	/// remain.
	/// </summary>
	public const int EndOfInput = 0;
	/// <summary>
	/// Most keyword kinds in _keywordKinds fall in this numbered range, and TokenKind240 and
	/// TokenKind241 mark line and block comments; NextToken also assigns many of these numbers as
	/// bare literals, so changing a value here does not change those cases.
	/// </summary>
	public const int TokenKind1 = 1;
	public const int IntegerLiteral = 2;
	public const int FloatLiteral = 3;
	public const int Identifier = 4;
	public const int StringLiteral = 5;
	public const int HexLiteral = 6;
	public const int QuotedLiteral = 7;
	public const int VariableIdentifier = 8;
	public const int DelimitedIdentifier = 9;
	public const int BracketIdentifier = 10;
	public const int Asterisk = 11;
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

	/// <summary>
	/// Keyword texts are resolved once, when the type is initialized, through ResourceStrings.
	/// CheckLiteral compares each entry against a lower-cased token value with ordinal string
	/// equality, so an entry holding upper-case letters would never match. Position i pairs with
	/// _keywordKinds[i], so an entry must be inserted or removed in both arrays at the same index.
	/// </summary>
	private static string[] _rKeywordArray = new string[] {
		ResourceStrings.GetInternedString("", 57796), ResourceStrings.GetInternedString("", 62284), ResourceStrings.GetInternedString("", 57501), ResourceStrings.GetInternedString("", 61777), ResourceStrings.GetInternedString("", 62455),
		ResourceStrings.GetInternedString("", 59123), ResourceStrings.GetInternedString("", 58363), ResourceStrings.GetInternedString("", 59869), ResourceStrings.GetInternedString("", 57976), ResourceStrings.GetInternedString("", 60503),
		ResourceStrings.GetInternedString("", 58069), ResourceStrings.GetInternedString("", 59578), ResourceStrings.GetInternedString("", 62833), ResourceStrings.GetInternedString("", 60781), ResourceStrings.GetInternedString("", 59496),
		ResourceStrings.GetInternedString("", 57869), ResourceStrings.GetInternedString("", 58321), ResourceStrings.GetInternedString("", 58195), ResourceStrings.GetInternedString("", 58319), ResourceStrings.GetInternedString("", 57613),
		ResourceStrings.GetInternedString("", 62868), ResourceStrings.GetInternedString("", 58815), ResourceStrings.GetInternedString("", 58241), ResourceStrings.GetInternedString("", 62101), ResourceStrings.GetInternedString("", 59087),
		ResourceStrings.GetInternedString("", 63646), ResourceStrings.GetInternedString("", 57643), ResourceStrings.GetInternedString("", 59081), ResourceStrings.GetInternedString("", 58144), ResourceStrings.GetInternedString("", 62514),
		ResourceStrings.GetInternedString("", 62909), ResourceStrings.GetInternedString("", 62207), ResourceStrings.GetInternedString("", 58974), ResourceStrings.GetInternedString("", 61839), ResourceStrings.GetInternedString("", 57599),
		ResourceStrings.GetInternedString("", 58313), ResourceStrings.GetInternedString("", 58245), ResourceStrings.GetInternedString("", 58856), ResourceStrings.GetInternedString("", 61612), ResourceStrings.GetInternedString("", 58049),
		ResourceStrings.GetInternedString("", 60595), ResourceStrings.GetInternedString("", 61793), ResourceStrings.GetInternedString("", 58957), ResourceStrings.GetInternedString("", 57756), ResourceStrings.GetInternedString("", 58666),
		ResourceStrings.GetInternedString("", 63293), ResourceStrings.GetInternedString("", 63334), ResourceStrings.GetInternedString("", 59396), ResourceStrings.GetInternedString("", 62483), ResourceStrings.GetInternedString("", 61109),
		ResourceStrings.GetInternedString("", 57715), ResourceStrings.GetInternedString("", 58858), ResourceStrings.GetInternedString("", 58926), ResourceStrings.GetInternedString("", 62164), ResourceStrings.GetInternedString("", 60005),
		ResourceStrings.GetInternedString("", 57622), ResourceStrings.GetInternedString("", 58733), ResourceStrings.GetInternedString("", 58162), ResourceStrings.GetInternedString("", 62269), ResourceStrings.GetInternedString("", 59602),
		ResourceStrings.GetInternedString("", 62789), ResourceStrings.GetInternedString("", 61538), ResourceStrings.GetInternedString("", 57581), ResourceStrings.GetInternedString("", 60014), ResourceStrings.GetInternedString("", 57834),
		ResourceStrings.GetInternedString("", 62947), ResourceStrings.GetInternedString("", 61304), ResourceStrings.GetInternedString("", 59268), ResourceStrings.GetInternedString("", 61957), ResourceStrings.GetInternedString("", 61640),
		ResourceStrings.GetInternedString("", 58038), ResourceStrings.GetInternedString("", 58477), ResourceStrings.GetInternedString("", 62538), ResourceStrings.GetInternedString("", 63565), ResourceStrings.GetInternedString("", 58070),
		ResourceStrings.GetInternedString("", 58836), ResourceStrings.GetInternedString("", 58624), ResourceStrings.GetInternedString("", 60264), ResourceStrings.GetInternedString("", 62375), ResourceStrings.GetInternedString("", 62431),
		ResourceStrings.GetInternedString("", 60995), ResourceStrings.GetInternedString("", 58762), ResourceStrings.GetInternedString("", 58845), ResourceStrings.GetInternedString("", 63555), ResourceStrings.GetInternedString("", 63718),
		ResourceStrings.GetInternedString("", 59856), ResourceStrings.GetInternedString("", 60767), ResourceStrings.GetInternedString("", 60511), ResourceStrings.GetInternedString("", 61878), ResourceStrings.GetInternedString("", 58589),
		ResourceStrings.GetInternedString("", 60631), ResourceStrings.GetInternedString("", 62347), ResourceStrings.GetInternedString("", 60273), ResourceStrings.GetInternedString("", 62534), ResourceStrings.GetInternedString("", 60019),
		ResourceStrings.GetInternedString("", 62224), ResourceStrings.GetInternedString("", 57967), ResourceStrings.GetInternedString("", 59679), ResourceStrings.GetInternedString("", 57875), ResourceStrings.GetInternedString("", 58477),
		ResourceStrings.GetInternedString("", 59022), ResourceStrings.GetInternedString("", 58104), ResourceStrings.GetInternedString("", 58091), ResourceStrings.GetInternedString("", 60793), ResourceStrings.GetInternedString("", 60577),
		ResourceStrings.GetInternedString("", 59648), ResourceStrings.GetInternedString("", 58617), ResourceStrings.GetInternedString("", 57783), ResourceStrings.GetInternedString("", 61469), ResourceStrings.GetInternedString("", 57471),
		ResourceStrings.GetInternedString("", 63694), ResourceStrings.GetInternedString("", 63254), ResourceStrings.GetInternedString("", 58190), ResourceStrings.GetInternedString("", 63719), ResourceStrings.GetInternedString("", 63075),
		ResourceStrings.GetInternedString("", 61341), ResourceStrings.GetInternedString("", 59891), ResourceStrings.GetInternedString("", 62539), ResourceStrings.GetInternedString("", 58765), ResourceStrings.GetInternedString("", 59393),
		ResourceStrings.GetInternedString("", 61901), ResourceStrings.GetInternedString("", 62691), ResourceStrings.GetInternedString("", 62324), ResourceStrings.GetInternedString("", 63742), ResourceStrings.GetInternedString("", 59172),
		ResourceStrings.GetInternedString("", 57844), ResourceStrings.GetInternedString("", 59399), ResourceStrings.GetInternedString("", 60816), ResourceStrings.GetInternedString("", 59081), ResourceStrings.GetInternedString("", 58381),
		ResourceStrings.GetInternedString("", 62710), ResourceStrings.GetInternedString("", 61050), ResourceStrings.GetInternedString("", 60190), ResourceStrings.GetInternedString("", 63429), ResourceStrings.GetInternedString("", 59246),
		ResourceStrings.GetInternedString("", 61216), ResourceStrings.GetInternedString("", 60356), ResourceStrings.GetInternedString("", 61768), ResourceStrings.GetInternedString("", 62693), ResourceStrings.GetInternedString("", 58761),
		ResourceStrings.GetInternedString("", 62193), ResourceStrings.GetInternedString("", 63017), ResourceStrings.GetInternedString("", 60346), ResourceStrings.GetInternedString("", 61499), ResourceStrings.GetInternedString("", 58260),
		ResourceStrings.GetInternedString("", 60975), ResourceStrings.GetInternedString("", 59631), ResourceStrings.GetInternedString("", 62870), ResourceStrings.GetInternedString("", 58772), ResourceStrings.GetInternedString("", 60508),
		ResourceStrings.GetInternedString("", 58445), ResourceStrings.GetInternedString("", 62107), ResourceStrings.GetInternedString("", 62370), ResourceStrings.GetInternedString("", 58113), ResourceStrings.GetInternedString("", 62416),
		ResourceStrings.GetInternedString("", 62929), ResourceStrings.GetInternedString("", 59095), ResourceStrings.GetInternedString("", 61408), ResourceStrings.GetInternedString("", 58031), ResourceStrings.GetInternedString("", 58004),
		ResourceStrings.GetInternedString("", 58291), ResourceStrings.GetInternedString("", 58854), ResourceStrings.GetInternedString("", 62987), ResourceStrings.GetInternedString("", 58994), ResourceStrings.GetInternedString("", 62099),
		ResourceStrings.GetInternedString("", 59345), ResourceStrings.GetInternedString("", 57923), ResourceStrings.GetInternedString("", 59646), ResourceStrings.GetInternedString("", 58823), ResourceStrings.GetInternedString("", 61366),
		ResourceStrings.GetInternedString("", 62973), ResourceStrings.GetInternedString("", 62057), ResourceStrings.GetInternedString("", 58023), ResourceStrings.GetInternedString("", 58480), ResourceStrings.GetInternedString("", 59517),
		ResourceStrings.GetInternedString("", 61522), ResourceStrings.GetInternedString("", 62125), ResourceStrings.GetInternedString("", 59521), ResourceStrings.GetInternedString("", 60182), ResourceStrings.GetInternedString("", 59357),
		ResourceStrings.GetInternedString("", 60536), ResourceStrings.GetInternedString("", 58014), ResourceStrings.GetInternedString("", 60905), ResourceStrings.GetInternedString("", 60658), ResourceStrings.GetInternedString("", 61890),
		ResourceStrings.GetInternedString("", 60063), ResourceStrings.GetInternedString("", 61697), ResourceStrings.GetInternedString("", 60518), ResourceStrings.GetInternedString("", 62087), ResourceStrings.GetInternedString("", 62928),
		ResourceStrings.GetInternedString("", 62385), ResourceStrings.GetInternedString("", 63022), ResourceStrings.GetInternedString("", 60157), ResourceStrings.GetInternedString("", 61655), ResourceStrings.GetInternedString("", 58052),
		ResourceStrings.GetInternedString("", 62696), ResourceStrings.GetInternedString("", 60660), ResourceStrings.GetInternedString("", 60451), ResourceStrings.GetInternedString("", 59249), ResourceStrings.GetInternedString("", 63422),
		ResourceStrings.GetInternedString("", 60653), ResourceStrings.GetInternedString("", 62305), ResourceStrings.GetInternedString("", 62384), ResourceStrings.GetInternedString("", 57961), ResourceStrings.GetInternedString("", 57630),
		ResourceStrings.GetInternedString("", 58949), ResourceStrings.GetInternedString("", 58756), ResourceStrings.GetInternedString("", 60608), ResourceStrings.GetInternedString("", 63454), ResourceStrings.GetInternedString("", 61016),
		ResourceStrings.GetInternedString("", 57571), ResourceStrings.GetInternedString("", 62420), ResourceStrings.GetInternedString("", 58837), ResourceStrings.GetInternedString("", 60405), ResourceStrings.GetInternedString("", 58124),
		ResourceStrings.GetInternedString("", 63124), ResourceStrings.GetInternedString("", 62291), ResourceStrings.GetInternedString("", 58722), ResourceStrings.GetInternedString("", 59895), ResourceStrings.GetInternedString("", 60197),
		ResourceStrings.GetInternedString("", 58438), ResourceStrings.GetInternedString("", 62989), ResourceStrings.GetInternedString("", 63011), ResourceStrings.GetInternedString("", 61286), ResourceStrings.GetInternedString("", 61564),
		ResourceStrings.GetInternedString("", 58341), ResourceStrings.GetInternedString("", 61627), ResourceStrings.GetInternedString("", 59550), ResourceStrings.GetInternedString("", 61541), ResourceStrings.GetInternedString("", 61467),
		ResourceStrings.GetInternedString("", 59853), ResourceStrings.GetInternedString("", 58443)};

	/// <summary>
	/// Token kinds of the keywords, in the order of the keyword array
	/// </summary>
	private static readonly int[] _keywordKinds = new int[] {
		13, 14, 15, 16, 17, 18, 19, 20, 21, 22,
		23, 24, 25, 26, 27, 28, 29, 30, 31, 32,
		33, 34, 35, 36, 37, 38, 39, 40, 41, 42,
		43, 44, 45, 46, 47, 48, 49, 50, 51, 52,
		53, 54, 55, 56, 57, 58, 59, 60, 61, 62,
		63, 64, 65, 66, 67, 68, 69, 70, 71, 72,
		73, 74, 75, 76, 77, 78, 79, 80, 81, 82,
		83, 84, 85, 86, 87, 88, 89, 91, 92, 93,
		94, 95, 96, 97, 98, 99, 100, 101, 102, 103,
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
		234, 235, 236, 237, 238, 239, 255, 256, 257, 259,
		261, 262};

	/// <summary>
	/// Initializing the scanner
	/// </summary>
	public override void InitInternal()
	{
		// Character codes 1 to 32, which are the control characters and the space, are skipped
		// before a token when AllowSpaces is set.
		for (int i = 1; i <= 32; i++)
			ignore[i] = true;

		// Codes without an explicit entry take DefaultState 8, the identifier loop, so upper-case
		// letters, the underscore, '$', non-ASCII characters and every lower-case letter except
		// 'e' begin an identifier.
		start.DefaultState = 8;
		// The same codes map to state 0 (InvalidToken) when they reach the switch, which can only
		// happen when AllowSpaces is off.
		for (int i = 1; i <= 32; i++)
			start[i] = 0;

		// Each entry names the case of the NextToken switch that a token begins in; states not
		// listed here are reached only by goto from another case.
		start[(int)'!'] = 74;
		start[(int)'"'] = 9;
		// '#', '&', '[', '\\', ']', '^' and '`' are set to 0, so each one alone becomes an
		// InvalidToken instead of starting an identifier.
		start[(int)'#'] = 0;
		start[(int)'%'] = 61;
		start[(int)'&'] = 0;
		start[(int)'\''] = 14;
		start[(int)'('] = 51;
		start[(int)')'] = 52;
		start[(int)'*'] = 53;
		start[(int)'+'] = 56;
		start[(int)','] = 29;
		start[(int)'-'] = 57;
		start[(int)'.'] = 71;
		start[(int)'/'] = 60;
		// '0' has its own state 36 because only a leading zero may be followed by 'x' to start a
		// hexadecimal literal; '1' to '9' share state 35.
		start[(int)'0'] = 36;
		for (int i = '1'; i <= '9'; i++)
			start[i] = 35;
		start[(int)':'] = 37;
		start[(int)';'] = 50;
		start[(int)'<'] = 73;
		start[(int)'='] = 54;
		start[(int)'>'] = 75;
		// '?', ':' and '@' (states 72, 37 and 38) each prefix a name or a double-quoted name and
		// produce kinds 8, 9 and 10.
		start[(int)'?'] = 72;
		start[(int)'@'] = 38;
		start[(int)'['] = 0;
		start[(int)'\\'] = 0;
		start[(int)']'] = 0;
		start[(int)'^'] = 0;
		start[(int)'`'] = 0;
		// Only lower-case 'e' has its own state, 39, which watches for the letters e, n, d, '-',
		// e, x, e, c in turn. An upper-case 'E' takes the default identifier path and stops at the
		// hyphen.
		start[(int)'e'] = 39;
		start[(int)'{'] = 62;
		start[(int)'|'] = 58;
		start[(int)'}'] = 63;
	}

	/// <summary>
	/// Sets the token kind if the token value is a keyword
	/// </summary>
	public override void CheckLiteral(Token t)
	{
		// Lower-casing makes the lookup case-insensitive, while t.val keeps the text as written.
		// The search is linear and stops at the first equal entry, so when entries repeat, only
		// the first one's kind is ever used.
		string value = t.val.ToLowerInvariant();
		for (int i = 0; i < _rKeywordArray.Length; i++)
		{
			if (value == _rKeywordArray[i])
			{
				// The kind is taken by index, so _keywordKinds must be at least as long as
				// _rKeywordArray.
				t.kind = _keywordKinds[i];
				return;
			}
		}
		// One more word, kept outside the arrays, gets kind 253. A value matching nothing keeps
		// the kind the caller set, which is Identifier in every call from NextToken.
		if (value == ResourceStrings.GetInternedString("", 59917))
			t.kind = 253;
	}

	/// <summary>
	/// Returns the keyword array itself, not a copy, so a caller that writes into it changes what
	/// CheckLiteral recognizes.
	/// </summary>
	public override string[] GetKeywords()
	{
		return _rKeywordArray;
	}

	/// <summary>
	/// Accepts 0, '$', digits, ASCII letters, '_' and every code from '~' (126) to 65535, which
	/// takes in all non-ASCII characters. Other ASCII punctuation, including '{', '|' and '}', ends
	/// a name. -1, the end-of-input value, is rejected, so every identifier loop stops at the end
	/// of the text.
	/// </summary>
	private static bool IsIdentifierChar(int c)
	{
		return c == 0 || c == '$' || (c >= '0' && c <= '9') || (c >= 'A' && c <= 'Z') || c == '_' || (c >= 'a' && c <= 'z') || (c >= '~' && c <= 65535);
	}

	/// <summary>
	/// Scan until you find a token. Return the token 
	/// </summary>
	public override Token NextToken()
	{
		// ch is tested against -1 first because -1 cannot index the ignore table.
		if (AllowSpaces)
			while (ch != -1 && ignore[ch])
				NextCh();

		if (AllowComments)
		{
			Token NewToken = null;

			if (ch == '-')
				NewToken = ReadLineComment();
			if (NewToken != null)
				return NewToken;

			// After a failed '-' attempt, ch is '-' again or -1, so this test is false; at most
			// one comment reader runs per call.
			if (ch == '/')
				NewToken = ReadBlockComment();
			if (NewToken != null)
				return NewToken;
		}
		StringBuilder buf = new StringBuilder();
		Token t = new Token();
		// The position is captured before the first character is consumed, so line and column
		// point at the token's first character, with the column counted from 1.
		t.pos.pos = pos;
		t.pos.col = pos - lineStart + 1;
		t.pos.line = line;
		// At end of input, state -1 selects EndOfInput; otherwise the start table gives the first
		// state for the current character.
		int state = ch==-1 ? -1 : (int) start[ch];
		// The first character is appended and consumed before the switch, so every case sees the
		// token's second character in ch.
		buf.Append(valCh);
		NextCh();
		switch (state) 	{
			case -1: 
				t.kind = EndOfInput; 
				break;
			// State 0 yields a one-character InvalidToken.
			case 0 : 
				t.kind = InvalidToken; 
				break;
			// Case 1 is reached from state 71 after '.' and a digit, scanning a fraction with no
			// integer part such as '.5'. An 'e' then moves on to the exponent states 2 to 4.
			case 1: 
				while (ch >= '0' && ch <= '9') 	{
					buf.Append(valCh);
					NextCh();
				}
				if (ch == 'e') 	{
					buf.Append(valCh);
					NextCh(); goto case 2;
				}
				t.kind = FloatLiteral; 
				break;
			// Cases 2 to 4 read an exponent, which needs a digit or a sign followed by a digit.
			// Input such as '.5e' or '.5e+' ends as an InvalidToken holding those characters.
			case 2: 
				if (ch >= '0' && ch <= '9') 	{
					buf.Append(valCh);
					NextCh(); goto case 4;
				}
				else if (ch == '+' || ch == '-') 	{
					buf.Append(valCh);
					NextCh(); goto case 3;
				}
				t.kind = InvalidToken; 
				break;
			case 3: 
				if (ch >= '0' && ch <= '9') 	{
					buf.Append(valCh);
					NextCh(); goto case 4;
				}
				t.kind = InvalidToken; 
				break;
			case 4: 
				while (ch >= '0' && ch <= '9') 	{
					buf.Append(valCh);
					NextCh();
				}
				t.kind = FloatLiteral; 
				break;
			// Cases 5 to 7 read the exponent of an integer. For '1e5', '1' enters state 35, 'e'
			// moves to 5 and '5' moves to 7, and the token becomes the FloatLiteral '1e5'.
			case 5: 
				if (ch >= '0' && ch <= '9') 	{
					buf.Append(valCh);
					NextCh(); goto case 7;
				}
				else if (ch == '+' || ch == '-') 	{
					buf.Append(valCh);
					NextCh(); goto case 6;
				}
				t.kind = InvalidToken; 
				break;
			case 6: 
				if (ch >= '0' && ch <= '9') 	{
					buf.Append(valCh);
					NextCh(); goto case 7;
				}
				t.kind = InvalidToken; 
				break;
			case 7: 
				while (ch >= '0' && ch <= '9') 	{
					buf.Append(valCh);
					NextCh();
				}
				t.kind = FloatLiteral; 
				break;
			// The identifier loop returns directly because t.val must be set before CheckLiteral
			// may change the kind to a keyword.
			case 8: 
				while (IsIdentifierChar(ch)) 	{
					buf.Append(valCh);
					NextCh();
				}
				t.kind = Identifier;
				t.val = buf.ToString(); CheckLiteral(t);
				return t;
			// For double-quoted text, case 9 reads to the closing quote, case 10 checks for a
			// second quote right after it, and case 11 goes on reading after such a doubled quote.
			// For the text "a""b" the path is 9, 10, 11, 10, and the token ends as kind 5 with a
			// value that keeps the outer quotes and the doubled quote. Reaching the end of input
			// before a closing quote gives InvalidToken.
			case 9: 
				while (ch != '"' && ch != -1) 	{
					buf.Append(valCh);
					NextCh();
				}
				if (ch=='"')	{
					buf.Append(valCh);
					NextCh(); goto case 10;
				}
				t.kind = InvalidToken; 
				break;
			case 10: 
				if (ch == '"') 	{
					buf.Append(valCh);
					NextCh(); goto case 11;
				}
				// 5 is the value of StringLiteral, written here as a number.
				t.kind = 5; break;
			case 11: 
				while (ch != '"' && ch != -1) 	{
					buf.Append(valCh);
					NextCh();
				}
				if (ch=='"')	{
					buf.Append(valCh);
					NextCh(); goto case 10;
				}
				t.kind = InvalidToken; 
				break;
			// Cases 12 and 13 read the digits after '0x'. At least one is required, and only 0-9
			// and lower-case a-f count, so '0x1F' ends as HexLiteral '0x1' and 'F' starts the next
			// token.
			case 12: 
				if ((ch >= '0' && ch <= '9') || (ch >= 'a' && ch <= 'f')) 	{
					buf.Append(valCh);
					NextCh(); goto case 13;
				}
				t.kind = InvalidToken; 
				break;
			case 13: 
				while ((ch >= '0' && ch <= '9') || (ch >= 'a' && ch <= 'f')) 	{
					buf.Append(valCh);
					NextCh();
				}
				t.kind = HexLiteral; 
				break;
			// Single-quoted text follows the same pattern in cases 14 to 16: two quotes in a row
			// continue the literal, and one quote followed by anything else ends it as a
			// QuotedLiteral.
			case 14: 
				while (ch != '\'' && ch != -1) 	{
					buf.Append(valCh);
					NextCh();
				}
				if (ch=='\'')	{
					buf.Append(valCh);
					NextCh(); goto case 15;
				}
				t.kind = InvalidToken; 
				break;
			case 15: 
				if (ch == '\'') 	{
					buf.Append(valCh);
					NextCh(); goto case 16;
				}
				t.kind = QuotedLiteral; break;
			case 16: 
				while (ch != '\'' && ch != -1) 	{
					buf.Append(valCh);
					NextCh();
				}
				if (ch=='\'')	{
					buf.Append(valCh);
					NextCh(); goto case 15;
				}
				t.kind = InvalidToken; 
				break;
			// Cases 17 to 20 follow '?' and read either a run of identifier characters or a
			// double-quoted part with doubled quotes; both get kind 8, the value of
			// VariableIdentifier. These names never pass through CheckLiteral, so they never
			// become keyword kinds.
			case 17: 
				while (IsIdentifierChar(ch)) 	{
					buf.Append(valCh);
					NextCh();
				}
				t.kind = 8; 
				break;
			case 18: 
				while (ch != '"' && ch != -1) 	{
					buf.Append(valCh);
					NextCh();
				}
				if (ch=='"')	{
					buf.Append(valCh);
					NextCh(); goto case 19;
				}
				t.kind = InvalidToken; 
				break;
			case 19: 
				if (ch == '"') 	{
					buf.Append(valCh);
					NextCh(); goto case 20;
				}
				t.kind = 8; break;
			case 20: 
				while (ch != '"' && ch != -1) 	{
					buf.Append(valCh);
					NextCh();
				}
				if (ch=='"')	{
					buf.Append(valCh);
					NextCh(); goto case 19;
				}
				t.kind = InvalidToken; 
				break;
			// Cases 21 to 24 do the same after ':' with kind 9, and cases 25 to 28 do it after '@'
			// with kind 10.
			case 21: 
				while (IsIdentifierChar(ch)) 	{
					buf.Append(valCh);
					NextCh();
				}
				t.kind = 9; 
				break;
			case 22: 
				while (ch != '"' && ch != -1) 	{
					buf.Append(valCh);
					NextCh();
				}
				if (ch=='"')	{
					buf.Append(valCh);
					NextCh(); goto case 23;
				}
				t.kind = InvalidToken; 
				break;
			case 23: 
				if (ch == '"') 	{
					buf.Append(valCh);
					NextCh(); goto case 24;
				}
				t.kind = 9; break;
			case 24: 
				while (ch != '"' && ch != -1) 	{
					buf.Append(valCh);
					NextCh();
				}
				if (ch=='"')	{
					buf.Append(valCh);
					NextCh(); goto case 23;
				}
				t.kind = InvalidToken; 
				break;
			case 25: 
				while (IsIdentifierChar(ch)) 	{
					buf.Append(valCh);
					NextCh();
				}
				t.kind = 10; 
				break;
			case 26: 
				while (ch != '"' && ch != -1) 	{
					buf.Append(valCh);
					NextCh();
				}
				if (ch=='"')	{
					buf.Append(valCh);
					NextCh(); goto case 27;
				}
				t.kind = InvalidToken; 
				break;
			case 27: 
				if (ch == '"') 	{
					buf.Append(valCh);
					NextCh(); goto case 28;
				}
				t.kind = 10; break;
			case 28: 
				while (ch != '"' && ch != -1) 	{
					buf.Append(valCh);
					NextCh();
				}
				if (ch=='"')	{
					buf.Append(valCh);
					NextCh(); goto case 27;
				}
				t.kind = InvalidToken; 
				break;
			case 29: 
				t.kind = 12; 
				break;
			// Cases 30 to 33 require the letters e, x, e, c after 'end-'. Once the hyphen is
			// consumed there is no way back to an identifier, so any other character ends the
			// token as InvalidToken holding what was read; for example, 'end-x' gives 'end-'.
			case 30: 
				if (ch=='e') 	{
					buf.Append(valCh);
					NextCh(); goto case 31;
				}
				t.kind = InvalidToken; 
				break;
			case 31: 
				if (ch=='x') 	{
					buf.Append(valCh);
					NextCh(); goto case 32;
				}
				t.kind = InvalidToken; 
				break;
			case 32: 
				if (ch=='e') 	{
					buf.Append(valCh);
					NextCh(); goto case 33;
				}
				t.kind = InvalidToken; 
				break;
			case 33: 
				if (ch=='c') 	{
					buf.Append(valCh);
					NextCh(); goto case 34;
				}
				t.kind = InvalidToken; 
				break;
			// The complete sequence 'end-exec' gets kind 90, the value missing between 89 and 91
			// in _keywordKinds.
			case 34: 
				t.kind = 90; 
				break;
			// Case 35 reads the integer digits; a '.' leads to the fraction states 40 and 42, and
			// an 'e' leads to the exponent states 5 to 7. For example, '12.5e-3' runs through 35,
			// 40, 42, 45, 49 and 48 and becomes a FloatLiteral.
			case 35: 
				while (ch >= '0' && ch <= '9') 	{
					buf.Append(valCh);
					NextCh();
				}
				if (ch=='.') 	{
					buf.Append(valCh);
					NextCh(); goto case 40;
				}
				if (ch=='e') 	{
					buf.Append(valCh);
					NextCh(); goto case 5;
				}
				t.kind = IntegerLiteral; 
				break;
			// Case 36 follows a leading '0'. Another digit joins the integer states, so '007' is
			// an IntegerLiteral, and 'x' leads to the hexadecimal states; a lone '0' is an
			// IntegerLiteral.
			case 36: 
				if (ch >= '0' && ch <= '9') 	{
					buf.Append(valCh);
					NextCh(); goto case 35;
				}
				if (ch=='.') 	{
					buf.Append(valCh);
					NextCh(); goto case 40;
				}
				if (ch=='e') 	{
					buf.Append(valCh);
					NextCh(); goto case 5;
				}
				if (ch=='x') 	{
					buf.Append(valCh);
					NextCh(); goto case 12;
				}
				t.kind = IntegerLiteral; 
				break;
			// Case 37 follows ':'. A name goes to 21 and a quote goes to 22, while a bare ':'
			// still gets kind 9.
			case 37: 
				if (IsIdentifierChar(ch)) 	{
					buf.Append(valCh);
					NextCh(); goto case 21;
				}
				if (ch == '"') 	{
					buf.Append(valCh);
					NextCh(); goto case 22;
				}
				t.kind = 9; break;
			case 38: 
				if (IsIdentifierChar(ch)) 	{
					buf.Append(valCh);
					NextCh(); goto case 25;
				}
				if (ch == '"') 	{
					buf.Append(valCh);
					NextCh(); goto case 26;
				}
				t.kind = 10; break;
			// Cases 39, 41 and 44 check the prefixes 'e', 'en' and 'end'. Any other identifier
			// character hands over to the plain identifier loop, so 'ending' is scanned as one
			// identifier. A prefix that ends at that point is an Identifier and is passed to
			// CheckLiteral.
			case 39: 
				if (ch != 'n' && IsIdentifierChar(ch)) 	{
					buf.Append(valCh);
					NextCh(); goto case 8;
				}
				if (ch=='n') 	{
					buf.Append(valCh);
					NextCh(); goto case 41;
				}
				t.kind = Identifier;
				t.val = buf.ToString(); CheckLiteral(t);
				return t;
			// Case 40 follows digits and a '.'. '5.' alone is a FloatLiteral, further digits go to
			// 42, and an 'e' right after the dot goes to the exponent states 43, 46 and 47.
			case 40: 
				if (ch >= '0' && ch <= '9') 	{
					buf.Append(valCh);
					NextCh(); goto case 42;
				}
				if (ch=='e') 	{
					buf.Append(valCh);
					NextCh(); goto case 43;
				}
				t.kind = FloatLiteral; 
				break;
			case 41: 
				if (ch != 'd' && IsIdentifierChar(ch)) 	{
					buf.Append(valCh);
					NextCh(); goto case 8;
				}
				if (ch=='d') 	{
					buf.Append(valCh);
					NextCh(); goto case 44;
				}
				t.kind = Identifier;
				t.val = buf.ToString(); CheckLiteral(t);
				return t;
			case 42: 
				while (ch >= '0' && ch <= '9') 	{
					buf.Append(valCh);
					NextCh();
				}
				if (ch=='e') 	{
					buf.Append(valCh);
					NextCh(); goto case 45;
				}
				t.kind = FloatLiteral; 
				break;
			case 43: 
				if (ch >= '0' && ch <= '9') 	{
					buf.Append(valCh);
					NextCh(); goto case 46;
				}
				if (ch == '+' || ch == '-') 	{
					buf.Append(valCh);
					NextCh(); goto case 47;
				}
				t.kind = InvalidToken; 
				break;
			// After 'end', a '-' moves on to case 30; this is the only place where '-' continues a
			// word.
			case 44: 
				if (IsIdentifierChar(ch)) 	{
					buf.Append(valCh);
					NextCh(); goto case 8;
				}
				if (ch=='-') 	{
					buf.Append(valCh);
					NextCh(); goto case 30;
				}
				t.kind = Identifier;
				t.val = buf.ToString(); CheckLiteral(t);
				return t;
			// Cases 45, 48 and 49 read the exponent after a fraction and require a digit after 'e'
			// or after its sign.
			case 45: 
				if (ch >= '0' && ch <= '9') 	{
					buf.Append(valCh);
					NextCh(); goto case 48;
				}
				if (ch == '+' || ch == '-') 	{
					buf.Append(valCh);
					NextCh(); goto case 49;
				}
				t.kind = InvalidToken; 
				break;
			case 46: 
				while (ch >= '0' && ch <= '9') 	{
					buf.Append(valCh);
					NextCh();
				}
				t.kind = FloatLiteral; 
				break;
			case 47: 
				if (ch >= '0' && ch <= '9') 	{
					buf.Append(valCh);
					NextCh(); goto case 46;
				}
				t.kind = InvalidToken; 
				break;
			case 48: 
				while (ch >= '0' && ch <= '9') 	{
					buf.Append(valCh);
					NextCh();
				}
				t.kind = FloatLiteral; 
				break;
			case 49: 
				if (ch >= '0' && ch <= '9') 	{
					buf.Append(valCh);
					NextCh(); goto case 48;
				}
				t.kind = InvalidToken; 
				break;
			// Cases 50 to 70 end fixed symbols with a literal kind number. Cases 55, 59 and 64 to
			// 70 are reached only through goto from the first character of a longer symbol.
			case 50: 
				t.kind = 242; 
				break;
			case 51: 
				t.kind = 243; 
				break;
			case 52: 
				t.kind = 244; 
				break;
			case 53: 
				t.kind = 245; 
				break;
			case 54: 
				t.kind = 246; 
				break;
			case 55: 
				t.kind = 247; 
				break;
			case 56: 
				t.kind = 248; 
				break;
			case 57: 
				t.kind = 249; 
				break;
			// A single '|' is invalid; only '||' yields kind 250.
			case 58: 
				if (ch=='|') 	{
					buf.Append(valCh);
					NextCh(); goto case 59;
				}
				t.kind = InvalidToken; 
				break;
			case 59: 
				t.kind = 250; 
				break;
			case 60: 
				t.kind = 251; 
				break;
			case 61: 
				t.kind = 252; 
				break;
			case 62: 
				t.kind = 254; 
				break;
			case 63: 
				t.kind = 258; 
				break;
			case 64: 
				t.kind = 260; 
				break;
			case 65: 
				t.kind = 263; 
				break;
			case 66: 
				t.kind = 264; 
				break;
			case 67: 
				t.kind = 265; 
				break;
			case 68: 
				t.kind = 266; 
				break;
			case 69: 
				t.kind = 268; 
				break;
			case 70: 
				t.kind = 269; 
				break;
			// After '.', a digit begins a fraction such as '.5' in case 1, and '*' makes the
			// two-character symbol '.*' of kind 247. A lone '.' gets kind 11, the value of the
			// constant named Asterisk.
			case 71: 
				if (ch >= '0' && ch <= '9') 	{
					buf.Append(valCh);
					NextCh(); goto case 1;
				}
				if (ch=='*') 	{
					buf.Append(valCh);
					NextCh(); goto case 55;
				}
				t.kind = 11; 
				break;
			// After '?', a name or quoted name gives kind 8, '?=' gives kind 260 through case 64,
			// and a lone '?' is also kind 8.
			case 72: 
				if (IsIdentifierChar(ch)) 	{
					buf.Append(valCh);
					NextCh(); goto case 17;
				}
				if (ch == '"') 	{
					buf.Append(valCh);
					NextCh(); goto case 18;
				}
				if (ch == '=') 	{
					buf.Append(valCh);
					NextCh(); goto case 64;
				}
				t.kind = 8; break;
			// '<' alone is kind 267, '<>' goes to case 65 and '<=' goes to case 67.
			case 73: 
				if (ch=='>') 	{
					buf.Append(valCh);
					NextCh(); goto case 65;
				}
				if (ch=='=') 	{
					buf.Append(valCh);
					NextCh(); goto case 67;
				}
				t.kind = 267; 
				break;
			// '!' needs a second character. '!=', '!>' and '!<' go to cases 66, 68 and 70, and a
			// lone '!' is an InvalidToken.
			case 74: 
				if (ch=='=') 	{
					buf.Append(valCh);
					NextCh(); goto case 66;
				}
				if (ch=='>') 	{
					buf.Append(valCh);
					NextCh(); goto case 68;
				}
				if (ch=='<') 	{
					buf.Append(valCh);
					NextCh(); goto case 70;
				}
				t.kind = InvalidToken; 
				break;
			// '>' alone is kind 270, and '>=' is kind 268 through case 69.
			case 75: 
				if (ch=='=') 	{
					buf.Append(valCh);
					NextCh(); goto case 69;
				}
				t.kind = 270; 
				break;
			default: break;
		}
		// Every case that breaks out of the switch takes its value from the buffer here, since the
		// identifier cases already returned with their value set.
		t.val = buf.ToString();
		return t;
	}

	#region Block comment
	/// <summary>
	/// Scans a block comment
	/// </summary>
	protected Token ReadBlockComment()
	{
		Token t = new Token();
		t.kind = TokenKind241;
		t.pos.pos = pos;
		t.pos.col = pos - lineStart + 1;
		t.pos.line = line;
		t.comment = true;
		int level = 1, oldLine = line;
		StringBuilder commentBuf = new StringBuilder();
		commentBuf.Append(valCh);
		// The scanner state is saved before reading past the '/'. When no '*' follows, the '/' can
		// then be restored and scanned as a division sign.
		int oldLineStart = lineStart, oldPos = pos, oldFilePos = fBuffer.Pos, oldCh = ch;
		char oldValCh = valCh;
		NextCh();
		if (ch == '*') 
		{
			commentBuf.Append(valCh);
			NextCh();
			for(;;)
				if (ch == '*')
				{
					commentBuf.Append(valCh);
					NextCh();
					if (ch == '/') 
					{
						level--;
						if (level == 0) 
						{
							// oldEols records how many lines the comment spanned.
							oldEols = line - oldLine;
							commentBuf.Append(valCh);
							NextCh();
							t.val = commentBuf.ToString();
							return t;
						}
						else
						{
							commentBuf.Append(valCh);
							NextCh();
						}
					}
				}
				else if (ch == -1)
					return null;
				else
				{
					commentBuf.Append(valCh);
					NextCh();
				}
		}
		else
		{ // setting back so this can be processed as the division sign
			// If the character read after '/' was a carriage return (13), line is decremented and
			// lineStart reset, so both match the values saved before that read.
			if (ch == 13)
			{
				line--;
				lineStart = oldLineStart;
			}
			// pos, the buffer position, ch and valCh are restored so that the next read yields the
			// same '/'.
			pos = oldPos;
			fBuffer.Pos = oldFilePos;
			ch = oldCh;
			valCh = oldValCh;
		}

		return null;
	}
	///<summary>
	/// Method scans a one line comment
	///</summary>
	protected Token ReadLineComment()
	{
		// Called with ch at '-'. Only '--' starts a comment, which runs to the first carriage
		// return (13) or line feed (10), and the token has kind TokenKind240.
		Token t = new Token();
		t.kind = TokenKind240;
		t.pos.pos = pos;
		t.pos.col = pos - lineStart + 1;
		t.pos.line = line;
		t.comment = true;
		int level = 1, oldLine = line;
		StringBuilder commentBuf = new StringBuilder();
		commentBuf.Append(valCh);
		// State is saved as in ReadBlockComment, so a single '-' can be rescanned as the minus
		// sign.
		int oldLineStart = lineStart, oldPos = pos, oldFilePos = fBuffer.Pos, oldCh = ch;
		char oldValCh = valCh;
		NextCh();
		if (ch == '-')
		{// it is comment
			commentBuf.Append(valCh);
			NextCh();
			// The line-ending character is appended and consumed, so the value ends with it. With
			// a CR LF pair only the CR is taken, and the LF is left for the next call to skip as
			// whitespace when AllowSpaces is set. A comment that reaches the end of input without
			// a line break returns null, and NextToken then goes on from the end of the text,
			// giving EndOfInput.
			for (; ; )
				if (ch == 13 || ch == 10)
				{
					level--;
					if (level == 0)
					{
						oldEols = line - oldLine;
						commentBuf.Append(valCh);
						NextCh();
						t.val = commentBuf.ToString();
						return t;
					}
					else
					{
						commentBuf.Append(valCh);
						NextCh();
					}
				}
				else if (ch == -1)
					return null;
				else
				{
					commentBuf.Append(valCh);
					NextCh();
				}
		}
		else 
		{ // setting back so this can be processed as the minus sign
			if (ch == 13)
			{
				line--;
				lineStart = oldLineStart;
			}
			// The same rewind as in ReadBlockComment brings back the '-' so that NextToken scans
			// it as an operator.
			pos = oldPos;
			fBuffer.Pos = oldFilePos;
			ch = oldCh;
			valCh = oldValCh;
		}
		return null;
	}
	#endregion
}
}
