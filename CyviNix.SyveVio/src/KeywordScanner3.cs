/*
 * Splits the text held by the base scanner's buffer into tokens, one per NextToken call. NextToken
 * skips ignorable characters, gives line and block comments to their own scanners, and sends '$'
 * and single quotes to TryScanDollarString. Any other character goes through a hand-coded state
 * machine whose first state comes from the start table that InitInternal fills. Each state appends
 * the current character, advances with NextCh, and then loops, jumps on with goto case, or stops
 * with a token kind, where 278 marks rejected text. Identifier-like and operator runs are then
 * passed to CheckLiteral, which may replace the kind with one from the static literalKinds map.
 */
using System.Collections.Generic;
using System.Text;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{
/// <summary>
/// Reading state such as ch, valCh, pos, line, lineStart, fBuffer, ignore, start and oldEols is not
/// declared here, so it comes from BaseScanner. This class only fills the character tables and
/// defines the token rules that read and advance that state.
/// </summary>
internal class KeywordScanner3 : CyviNix.SyveVio.BaseScanner {
	/// <summary>
	/// One more than 65535, the largest character code that the identifier-character tests in
	/// NextToken accept.
	/// </summary>
	public const int MaxCharCode = 65536;
	/// <summary>
	/// Both error constants equal 278, the kind that NextToken and TryScanDollarString write as a
	/// literal number whenever input matches no rule.
	/// </summary>
	public const int ErrorKindA = 278;
	public const int ErrorKindB = 278;
	/// <summary>
	/// Kind 0 is what NextToken returns when ch is -1 at the start of a token.
	/// </summary>
	public const int EndOfInputKind = 0;
	/// <summary>
	/// NextToken writes kind numbers directly rather than through these names. For example, an
	/// identifier-character run yields 2 and a double-quoted run yields 3, so the meaning of a kind
	/// is set by the state that produces it.
	/// </summary>
	public const int IdentifierKind = 1;
	public const int StringKind = 2;
	public const int NumberKind = 3;
	public const int DecimalKind = 4;
	public const int ExponentKind = 5;
	public const int HexKind = 6;
	public const int BinaryStringKind = 7;
	public const int ExponentDigitsKind = 8;
	public const int ScientificKind = 9;
	public const int BinaryKind = 10;
	public const int BitStringKind = 11;
	public const int OctalKind = 12;
	public const int ParameterKind = 13;
	public const int QuotedIdentifierKind = 14;
	public const int DollarKind = 15;
	public const int BracketKind = 16;
	public const int CharLiteralKind = 17;
	public const int EscapedStringKind = 18;
	public const int TaggedStringKind = 19;
	public const int VariableKind = 20;
	public const int SymbolKind = 21;
	public const int OperatorKind = 22;
	public const int CompoundOperatorKind = 23;
	public const int ColonKind = 24;
	public const int CommaKind = 25;
	public const int DotKind = 26;
	public const int SemicolonKind = 27;
	public const int ParenOpenKind = 28;
	public const int ParenCloseKind = 29;
	public const int BraceKind = 30;
	public const int BracketOpenKind = 31;
	public const int BracketCloseKind = 32;
	public const int AtKind = 33;
	public const int HashKind = 34;
	public const int PercentKind = 35;
	public const int AmpersandKind = 36;
	public const int PipeKind = 37;
	/// <summary>
	/// Codes 1 to 32, the control characters and space, are marked ignorable. NextToken skips them
	/// when AllowSpaces is on, and TryScanDollarString skips them between quoted pieces.
	/// </summary>
	public override void InitInternal() {
		for (int i = 1; i <= 32; ++i) {
			ignore[i] = true;
		}
		// Any code without an entry below starts in state 1, the identifier-character run. This
		// covers code 0, '_', uppercase letters, lowercase letters other than b, e and u, and
		// codes above 126 except 145.
		start.DefaultState = 1;
		// These codes go to state 0, so when AllowSpaces is off a whitespace character becomes a
		// one-character token of kind 278.
		for (int i = 1; i <= 32; ++i) {
			start[i] = 0;
		}
		// Codes sent to state 30 are '!', '#', '%', '&', '*', '+', '-', '/', '<', '=', '>', '^',
		// '|', '~' and 145; each begins an operator-character run.
		start[33] = 30;
		start[34] = 2;
		start[35] = 30;
		// '$' reaches state 69 only after TryScanDollarString has rejected it and set ch back to
		// '$'.
		start[36] = 69;
		start[37] = 30;
		start[38] = 30;
		start[39] = 0;
		// '(' and ')' go to states 57 and 58, which end at once with kinds 42 and 43.
		start[40] = 57;
		start[41] = 58;
		start[42] = 30;
		start[43] = 30;
		// ',' goes to state 56, which ends at once with kind 39.
		start[44] = 56;
		start[45] = 30;
		// '.' goes to state 66, which decides between a fraction such as '.5', the pair '.*' and a
		// lone dot.
		start[46] = 66;
		start[47] = 30;
		// '0' gets its own state 45 because only a leading zero may be followed by 'x' for the
		// quoted hex form.
		start[48] = 45;
		// Digits 1 to 9 start the decimal state 44.
		for (int i = 49; i <= 57; ++i) {
			start[i] = 44;
		}
		// ':' goes to state 68, which handles ':name', ':"text"', '::' and a lone colon.
		start[58] = 68;
		// ';' goes to state 55, which ends at once with kind 38.
		start[59] = 55;
		start[60] = 30;
		start[61] = 30;
		start[62] = 30;
		// '?' goes to state 67 and '@' to state 49; both act as prefixes for names and quoted
		// text.
		start[63] = 67;
		start[64] = 49;
		// '[' and ']' go to states 60 and 61, which end with kinds 111 and 113.
		start[91] = 60;
		// A backslash has no rule and becomes a one-character token of kind 278.
		start[92] = 0;
		start[93] = 61;
		start[94] = 30;
		// A backtick goes to state 27, which accepts only three backticks in a row.
		start[96] = 27;
		// Only lowercase b, e and u reach the prefix states 46, 47 and 48. Their uppercase forms
		// use default state 1 and so cannot start the quoted forms.
		start[98] = 46;
		start[101] = 47;
		start[117] = 48;
		// '{' and '}' go to states 63 and 64, which end with kinds 123 and 127.
		start[123] = 63;
		start[124] = 30;
		start[125] = 64;
		start[126] = 30;
		start[145] = 30;
	}
	/// <summary>
	/// Runs after NextToken has set t.val, because it reads that text. The text is lowercased with
	/// the invariant culture before the lookup, so only map keys already in lowercase form can
	/// match, and 'AbC' is looked up as 'abc'. On a miss the kind chosen by the state machine
	/// stays.
	/// </summary>
	public override void CheckLiteral(CyviNix.SyveVio.Token t) {
		int kind;
		if (literalKinds.TryGetValue(t.val.ToLowerInvariant(), out kind)) {
			t.kind = kind;
		}
	}
	/// <summary>
	/// Builds the keyword-to-kind map once from resource strings. Indexer assignment means that a
	/// key written twice keeps the kind from its later line. The kinds written range from 16 to 277
	/// and skip 36 to 39, 42, 43, 84, 111, 113, 114, 118, 119, 123, 127 and 129, which NextToken
	/// assigns itself. A keyword kind therefore never equals a punctuation, comment or error kind.
	/// </summary>
	private static Dictionary<string, int> CreateLiteralKinds() {
		Dictionary<string, int> map = new Dictionary<string, int>();
		map[ResourceStrings.GetInternedString("", 63182)] = 16;
		map[ResourceStrings.GetInternedString("", 62684)] = 17;
		map[ResourceStrings.GetInternedString("", 58123)] = 18;
		map[ResourceStrings.GetInternedString("", 60133)] = 19;
		map[ResourceStrings.GetInternedString("", 59334)] = 20;
		map[ResourceStrings.GetInternedString("", 57819)] = 21;
		map[ResourceStrings.GetInternedString("", 59891)] = 22;
		map[ResourceStrings.GetInternedString("", 62295)] = 23;
		map[ResourceStrings.GetInternedString("", 59087)] = 24;
		map[ResourceStrings.GetInternedString("", 59891)] = 25;
		map[ResourceStrings.GetInternedString("", 57796)] = 26;
		map[ResourceStrings.GetInternedString("", 62284)] = 27;
		map[ResourceStrings.GetInternedString("", 57501)] = 28;
		map[ResourceStrings.GetInternedString("", 61777)] = 29;
		map[ResourceStrings.GetInternedString("", 62455)] = 30;
		map[ResourceStrings.GetInternedString("", 57844)] = 31;
		map[ResourceStrings.GetInternedString("", 62868)] = 32;
		map[ResourceStrings.GetInternedString("", 60577)] = 33;
		map[ResourceStrings.GetInternedString("", 57581)] = 34;
		map[ResourceStrings.GetInternedString("", 63075)] = 35;
		map[ResourceStrings.GetInternedString("", 62989)] = 40;
		map[ResourceStrings.GetInternedString("", 62092)] = 41;
		map[ResourceStrings.GetInternedString("", 59496)] = 44;
		map[ResourceStrings.GetInternedString("", 57693)] = 45;
		map[ResourceStrings.GetInternedString("", 60891)] = 46;
		map[ResourceStrings.GetInternedString("", 60508)] = 47;
		map[ResourceStrings.GetInternedString("", 59087)] = 48;
		map[ResourceStrings.GetInternedString("", 57869)] = 49;
		map[ResourceStrings.GetInternedString("", 61304)] = 50;
		map[ResourceStrings.GetInternedString("", 59264)] = 51;
		map[ResourceStrings.GetInternedString("", 60511)] = 52;
		map[ResourceStrings.GetInternedString("", 62691)] = 53;
		map[ResourceStrings.GetInternedString("", 58949)] = 54;
		map[ResourceStrings.GetInternedString("", 62375)] = 55;
		map[ResourceStrings.GetInternedString("", 63719)] = 56;
		map[ResourceStrings.GetInternedString("", 57976)] = 57;
		map[ResourceStrings.GetInternedString("", 58438)] = 58;
		map[ResourceStrings.GetInternedString("", 59022)] = 59;
		map[ResourceStrings.GetInternedString("", 60072)] = 60;
		map[ResourceStrings.GetInternedString("", 62088)] = 61;
		map[ResourceStrings.GetInternedString("", 58227)] = 62;
		map[ResourceStrings.GetInternedString("", 58023)] = 63;
		map[ResourceStrings.GetInternedString("", 60854)] = 64;
		map[ResourceStrings.GetInternedString("", 59578)] = 65;
		map[ResourceStrings.GetInternedString("", 58198)] = 66;
		map[ResourceStrings.GetInternedString("", 57715)] = 67;
		map[ResourceStrings.GetInternedString("", 59809)] = 68;
		map[ResourceStrings.GetInternedString("", 58477)] = 69;
		map[ResourceStrings.GetInternedString("", 60786)] = 70;
		map[ResourceStrings.GetInternedString("", 61768)] = 71;
		map[ResourceStrings.GetInternedString("", 60348)] = 72;
		map[ResourceStrings.GetInternedString("", 62667)] = 73;
		map[ResourceStrings.GetInternedString("", 60695)] = 74;
		map[ResourceStrings.GetInternedString("", 58260)] = 75;
		map[ResourceStrings.GetInternedString("", 61341)] = 76;
		map[ResourceStrings.GetInternedString("", 60157)] = 77;
		map[ResourceStrings.GetInternedString("", 60288)] = 78;
		map[ResourceStrings.GetInternedString("", 63022)] = 79;
		map[ResourceStrings.GetInternedString("", 59521)] = 80;
		map[ResourceStrings.GetInternedString("", 58477)] = 81;
		map[ResourceStrings.GetInternedString("", 58260)] = 82;
		map[ResourceStrings.GetInternedString("", 58768)] = 83;
		map[ResourceStrings.GetInternedString("", 60273)] = 85;
		map[ResourceStrings.GetInternedString("", 61109)] = 86;
		map[ResourceStrings.GetInternedString("", 58765)] = 87;
		map[ResourceStrings.GetInternedString("", 57783)] = 88;
		map[ResourceStrings.GetInternedString("", 63742)] = 89;
		map[ResourceStrings.GetInternedString("", 62973)] = 90;
		map[ResourceStrings.GetInternedString("", 62534)] = 91;
		map[ResourceStrings.GetInternedString("", 58445)] = 92;
		map[ResourceStrings.GetInternedString("", 58772)] = 93;
		map[ResourceStrings.GetInternedString("", 62693)] = 94;
		map[ResourceStrings.GetInternedString("", 61207)] = 95;
		map[ResourceStrings.GetInternedString("", 63368)] = 96;
		map[ResourceStrings.GetInternedString("", 59249)] = 97;
		map[ResourceStrings.GetInternedString("", 60264)] = 98;
		map[ResourceStrings.GetInternedString("", 62370)] = 99;
		map[ResourceStrings.GetInternedString("", 57630)] = 100;
		map[ResourceStrings.GetInternedString("", 59856)] = 101;
		map[ResourceStrings.GetInternedString("", 58761)] = 102;
		map[ResourceStrings.GetInternedString("", 60608)] = 103;
		map[ResourceStrings.GetInternedString("", 62469)] = 104;
		map[ResourceStrings.GetInternedString("", 57817)] = 105;
		map[ResourceStrings.GetInternedString("", 58699)] = 106;
		map[ResourceStrings.GetInternedString("", 62936)] = 107;
		map[ResourceStrings.GetInternedString("", 60760)] = 108;
		map[ResourceStrings.GetInternedString("", 60658)] = 109;
		map[ResourceStrings.GetInternedString("", 62833)] = 110;
		map[ResourceStrings.GetInternedString("", 60945)] = 112;
		map[ResourceStrings.GetInternedString("", 58195)] = 115;
		map[ResourceStrings.GetInternedString("", 58052)] = 116;
		map[ResourceStrings.GetInternedString("", 58341)] = 117;
		map[ResourceStrings.GetInternedString("", 58845)] = 120;
		map[ResourceStrings.GetInternedString("", 61880)] = 121;
		map[ResourceStrings.GetInternedString("", 62929)] = 122;
		map[ResourceStrings.GetInternedString("", 61627)] = 124;
		map[ResourceStrings.GetInternedString("", 59550)] = 125;
		map[ResourceStrings.GetInternedString("", 61541)] = 126;
		map[ResourceStrings.GetInternedString("", 61467)] = 128;
		map[ResourceStrings.GetInternedString("", 59853)] = 130;
		map[ResourceStrings.GetInternedString("", 58443)] = 131;
		map[ResourceStrings.GetInternedString("", 58152)] = 132;
		map[ResourceStrings.GetInternedString("", 62928)] = 133;
		map[ResourceStrings.GetInternedString("", 58589)] = 134;
		map[ResourceStrings.GetInternedString("", 62181)] = 135;
		map[ResourceStrings.GetInternedString("", 58974)] = 136;
		map[ResourceStrings.GetInternedString("", 61839)] = 137;
		map[ResourceStrings.GetInternedString("", 60346)] = 138;
		map[ResourceStrings.GetInternedString("", 58241)] = 139;
		map[ResourceStrings.GetInternedString("", 63718)] = 140;
		map[ResourceStrings.GetInternedString("", 61601)] = 141;
		map[ResourceStrings.GetInternedString("", 61412)] = 142;
		map[ResourceStrings.GetInternedString("", 59525)] = 143;
		map[ResourceStrings.GetInternedString("", 59796)] = 144;
		map[ResourceStrings.GetInternedString("", 59541)] = 145;
		map[ResourceStrings.GetInternedString("", 62221)] = 146;
		map[ResourceStrings.GetInternedString("", 60357)] = 147;
		map[ResourceStrings.GetInternedString("", 61550)] = 148;
		map[ResourceStrings.GetInternedString("", 62198)] = 149;
		map[ResourceStrings.GetInternedString("", 60740)] = 150;
		map[ResourceStrings.GetInternedString("", 57908)] = 151;
		map[ResourceStrings.GetInternedString("", 60660)] = 152;
		map[ResourceStrings.GetInternedString("", 60451)] = 153;
		map[ResourceStrings.GetInternedString("", 61522)] = 154;
		map[ResourceStrings.GetInternedString("", 59584)] = 155;
		map[ResourceStrings.GetInternedString("", 61987)] = 156;
		map[ResourceStrings.GetInternedString("", 61564)] = 157;
		map[ResourceStrings.GetInternedString("", 61050)] = 158;
		map[ResourceStrings.GetInternedString("", 58162)] = 159;
		map[ResourceStrings.GetInternedString("", 58104)] = 160;
		map[ResourceStrings.GetInternedString("", 58381)] = 161;
		map[ResourceStrings.GetInternedString("", 61744)] = 162;
		map[ResourceStrings.GetInternedString("", 60026)] = 163;
		map[ResourceStrings.GetInternedString("", 58552)] = 164;
		map[ResourceStrings.GetInternedString("", 57972)] = 165;
		map[ResourceStrings.GetInternedString("", 63254)] = 166;
		map[ResourceStrings.GetInternedString("", 61372)] = 167;
		map[ResourceStrings.GetInternedString("", 58190)] = 168;
		map[ResourceStrings.GetInternedString("", 61432)] = 169;
		map[ResourceStrings.GetInternedString("", 63283)] = 170;
		map[ResourceStrings.GetInternedString("", 63621)] = 171;
		map[ResourceStrings.GetInternedString("", 62403)] = 172;
		map[ResourceStrings.GetInternedString("", 61030)] = 173;
		map[ResourceStrings.GetInternedString("", 62953)] = 174;
		map[ResourceStrings.GetInternedString("", 58733)] = 175;
		map[ResourceStrings.GetInternedString("", 63565)] = 176;
		map[ResourceStrings.GetInternedString("", 59095)] = 177;
		map[ResourceStrings.GetInternedString("", 62396)] = 178;
		map[ResourceStrings.GetInternedString("", 60783)] = 179;
		map[ResourceStrings.GetInternedString("", 63691)] = 180;
		map[ResourceStrings.GetInternedString("", 60153)] = 181;
		map[ResourceStrings.GetInternedString("", 57821)] = 182;
		map[ResourceStrings.GetInternedString("", 60536)] = 183;
		map[ResourceStrings.GetInternedString("", 63342)] = 184;
		map[ResourceStrings.GetInternedString("", 60416)] = 185;
		map[ResourceStrings.GetInternedString("", 61787)] = 186;
		map[ResourceStrings.GetInternedString("", 59345)] = 187;
		map[ResourceStrings.GetInternedString("", 59712)] = 188;
		map[ResourceStrings.GetInternedString("", 60905)] = 189;
		map[ResourceStrings.GetInternedString("", 62781)] = 190;
		map[ResourceStrings.GetInternedString("", 61757)] = 191;
		map[ResourceStrings.GetInternedString("", 60815)] = 192;
		map[ResourceStrings.GetInternedString("", 60486)] = 193;
		map[ResourceStrings.GetInternedString("", 59912)] = 194;
		map[ResourceStrings.GetInternedString("", 62696)] = 195;
		map[ResourceStrings.GetInternedString("", 63074)] = 196;
		map[ResourceStrings.GetInternedString("", 58815)] = 197;
		map[ResourceStrings.GetInternedString("", 62291)] = 198;
		map[ResourceStrings.GetInternedString("", 61472)] = 199;
		map[ResourceStrings.GetInternedString("", 62909)] = 200;
		map[ResourceStrings.GetInternedString("", 62207)] = 201;
		map[ResourceStrings.GetInternedString("", 61878)] = 202;
		map[ResourceStrings.GetInternedString("", 61216)] = 203;
		map[ResourceStrings.GetInternedString("", 61715)] = 204;
		map[ResourceStrings.GetInternedString("", 63124)] = 205;
		map[ResourceStrings.GetInternedString("", 61813)] = 206;
		map[ResourceStrings.GetInternedString("", 61590)] = 207;
		map[ResourceStrings.GetInternedString("", 62789)] = 208;
		map[ResourceStrings.GetInternedString("", 63017)] = 209;
		map[ResourceStrings.GetInternedString("", 60711)] = 210;
		map[ResourceStrings.GetInternedString("", 61278)] = 211;
		map[ResourceStrings.GetInternedString("", 59081)] = 212;
		map[ResourceStrings.GetInternedString("", 59895)] = 213;
		map[ResourceStrings.GetInternedString("", 61655)] = 214;
		map[ResourceStrings.GetInternedString("", 58836)] = 215;
		map[ResourceStrings.GetInternedString("", 58624)] = 216;
		map[ResourceStrings.GetInternedString("", 58144)] = 217;
		map[ResourceStrings.GetInternedString("", 57903)] = 218;
		map[ResourceStrings.GetInternedString("", 61832)] = 219;
		map[ResourceStrings.GetInternedString("", 57564)] = 220;
		map[ResourceStrings.GetInternedString("", 61027)] = 221;
		map[ResourceStrings.GetInternedString("", 62497)] = 222;
		map[ResourceStrings.GetInternedString("", 60711)] = 223;
		map[ResourceStrings.GetInternedString("", 59139)] = 224;
		map[ResourceStrings.GetInternedString("", 63469)] = 225;
		map[ResourceStrings.GetInternedString("", 60647)] = 226;
		map[ResourceStrings.GetInternedString("", 58870)] = 227;
		map[ResourceStrings.GetInternedString("", 59011)] = 228;
		map[ResourceStrings.GetInternedString("", 58416)] = 229;
		map[ResourceStrings.GetInternedString("", 58183)] = 230;
		map[ResourceStrings.GetInternedString("", 62585)] = 231;
		map[ResourceStrings.GetInternedString("", 61666)] = 232;
		map[ResourceStrings.GetInternedString("", 62294)] = 233;
		map[ResourceStrings.GetInternedString("", 58994)] = 234;
		map[ResourceStrings.GetInternedString("", 63601)] = 235;
		map[ResourceStrings.GetInternedString("", 63598)] = 236;
		map[ResourceStrings.GetInternedString("", 61560)] = 237;
		map[ResourceStrings.GetInternedString("", 59655)] = 238;
		map[ResourceStrings.GetInternedString("", 62013)] = 239;
		map[ResourceStrings.GetInternedString("", 60937)] = 240;
		map[ResourceStrings.GetInternedString("", 61827)] = 241;
		map[ResourceStrings.GetInternedString("", 60588)] = 242;
		map[ResourceStrings.GetInternedString("", 61775)] = 243;
		map[ResourceStrings.GetInternedString("", 60407)] = 244;
		map[ResourceStrings.GetInternedString("", 57559)] = 245;
		map[ResourceStrings.GetInternedString("", 61699)] = 246;
		map[ResourceStrings.GetInternedString("", 57714)] = 247;
		map[ResourceStrings.GetInternedString("", 62968)] = 248;
		map[ResourceStrings.GetInternedString("", 59032)] = 249;
		map[ResourceStrings.GetInternedString("", 57438)] = 250;
		map[ResourceStrings.GetInternedString("", 63065)] = 251;
		map[ResourceStrings.GetInternedString("", 58701)] = 252;
		map[ResourceStrings.GetInternedString("", 57383)] = 253;
		map[ResourceStrings.GetInternedString("", 61415)] = 254;
		map[ResourceStrings.GetInternedString("", 57720)] = 255;
		map[ResourceStrings.GetInternedString("", 59368)] = 256;
		map[ResourceStrings.GetInternedString("", 63030)] = 257;
		map[ResourceStrings.GetInternedString("", 58262)] = 258;
		map[ResourceStrings.GetInternedString("", 60925)] = 259;
		map[ResourceStrings.GetInternedString("", 63246)] = 260;
		map[ResourceStrings.GetInternedString("", 57479)] = 261;
		map[ResourceStrings.GetInternedString("", 57667)] = 262;
		map[ResourceStrings.GetInternedString("", 60853)] = 263;
		map[ResourceStrings.GetInternedString("", 62597)] = 264;
		map[ResourceStrings.GetInternedString("", 62434)] = 265;
		map[ResourceStrings.GetInternedString("", 63538)] = 266;
		map[ResourceStrings.GetInternedString("", 61436)] = 267;
		map[ResourceStrings.GetInternedString("", 62164)] = 268;
		map[ResourceStrings.GetInternedString("", 58858)] = 269;
		map[ResourceStrings.GetInternedString("", 58926)] = 270;
		map[ResourceStrings.GetInternedString("", 63462)] = 271;
		map[ResourceStrings.GetInternedString("", 63303)] = 272;
		map[ResourceStrings.GetInternedString("", 62290)] = 273;
		map[ResourceStrings.GetInternedString("", 60005)] = 274;
		map[ResourceStrings.GetInternedString("", 59357)] = 275;
		map[ResourceStrings.GetInternedString("", 62420)] = 276;
		map[ResourceStrings.GetInternedString("", 63668)] = 277;
		return map;
	}
	/// <summary>
	/// Returns the shared static array itself rather than a copy, so a caller that writes into it
	/// changes it for every instance.
	/// </summary>
	public override string[] GetKeywords() {
		return keywords;
	}
	/// <summary>
	/// Produces the next token from the current character ch and leaves ch on the first character
	/// after it. Comments come back as separate tokens with the comment flag set, so a caller that
	/// wants only code tokens must filter them. Every exit sets kind and val; paths that break out
	/// of the switch get val from the builder at the end.
	/// </summary>
	public override CyviNix.SyveVio.Token NextToken() {
		// The test for -1 comes first so that ignore is never read with the end-of-input value.
		if (AllowSpaces) {
			while (ch != -1 && ignore[ch]) {
				NextCh();
			}
		}
		// Each comment scanner looks ahead and returns null when the text is not a comment, after
		// restoring the position. The '-' or '/' then goes through the state machine and becomes
		// an operator through state 30.
		if (AllowComments) {
			CyviNix.SyveVio.Token providerToken = null;
			if (ch == '-') {
				providerToken = ScanLineComment();
			}
			if (providerToken != null) {
				return providerToken;
			}
			if (ch == '/') {
				providerToken = ScanBlockComment();
			}
			if (providerToken != null) {
				return providerToken;
			}
		}
		// The position is taken before any character is consumed. col is 1-based: pos 17 with
		// lineStart 10 gives column 8.
		System.Text.StringBuilder obj = new System.Text.StringBuilder();
		CyviNix.SyveVio.Token providerToken2 = new CyviNix.SyveVio.Token();
		providerToken2.pos.pos = pos;
		providerToken2.pos.col = pos - lineStart + 1;
		providerToken2.pos.line = line;
		int providerInt;
		if (ch != -1) {
			// Dollar-tagged and single-quoted literals are scanned outside the table-driven
			// states. A successful scan returns at once with kind 10 and the text that
			// TryScanDollarString collected.
			if (ch == '$' || ch == '\'') {
				if (TryScanDollarString(providerToken2)) {
					obj.Length = 0;
					obj.Append(providerToken2.val);
					providerToken2.val = obj.ToString();
					return providerToken2;
				}
			}
			// After a failed '$' scan ch is '$' again, so this lookup sends it to state 69.
			providerInt = (int)start[ch];
		} else {
			// -1 selects the end-of-input case, which yields kind 0.
			providerInt = -1;
		}
		// The first character is always consumed before the switch, so every state entered from
		// the table already has one character in obj.
		obj.Append(valCh);
		NextCh();
		// A state jumps to another with goto case after appending and advancing. A break falls
		// through to set val from obj, while the identifier, operator and several prefix states
		// return early after CheckLiteral.
		switch (providerInt) {
			case -1: {
				providerToken2.kind = 0;
				break;
			}
			case 0: {
				// State 0 covers characters with no rule and produces a one-character token of
				// kind 278.
				providerToken2.kind = 278;
				break;
			}
			case 1: {
				// Accepts '\0', '$', ASCII letters and digits, '_', and codes 127 to 144 and 146
				// to 65535. Code 145 and -1 end the run. For example, 'ab$1' is one token of kind
				// 2, which CheckLiteral may turn into a keyword kind.
				while (true) {
					if (ch != '\0' && ch != '$' && ((ch < '0' || ch > '9') && ((ch < 'A' || ch > 'Z') && ch != '_' && ((ch < 'a' || ch > 'z') && ((ch < 127 || ch > 144) && (ch < 146 || ch > 65535)))))) {
						break;
					}
					obj.Append(valCh);
					NextCh();
				}
				providerToken2.kind = 2;
				providerToken2.val = obj.ToString();
				CheckLiteral(providerToken2);
				return providerToken2;
			}
			case 2: {
				// Reads double-quoted text up to the next '"'. If no closing quote appears before
				// end of input, the token has kind 278 and holds everything read.
				while (true) {
					if (ch == '"' || ch == -1) {
						break;
					}
					obj.Append(valCh);
					NextCh();
				}
				if (ch == '"') {
					obj.Append(valCh);
					NextCh();
					goto case 3;
				}
				providerToken2.kind = 278;
				break;
			}
			// After a closing quote, a second '"' means an escaped quote and reading resumes in
			// state 4; otherwise the token ends as kind 3. For example, "a""b" passes through
			// states 2, 3, 4 and 3 and becomes one kind-3 token with its text unchanged.
			case 3: {
				if (ch == '"') {
					obj.Append(valCh);
					NextCh();
					goto case 4;
				}
				providerToken2.kind = 3;
				break;
			}
			case 4: {
				while (true) {
					if (ch == '"' || ch == -1) {
						break;
					}
					obj.Append(valCh);
					NextCh();
				}
				if (ch == '"') {
					obj.Append(valCh);
					NextCh();
					goto case 3;
				}
				providerToken2.kind = 278;
				break;
			}
			// Reached from '.' plus a digit. It reads more fraction digits and then an optional
			// lowercase 'e' exponent through states 6 to 8, giving kind 5. For example, '.25e-3'
			// runs through states 66, 5, 6, 7 and 8.
			case 5: {
				while (true) {
					if (ch < '0' || ch > '9') {
						break;
					}
					obj.Append(valCh);
					NextCh();
				}
				if (ch == 'e') {
					obj.Append(valCh);
					NextCh();
					goto case 6;
				}
				providerToken2.kind = 5;
				break;
			}
			// An exponent must start with a digit or a sign, so '.5e' followed by anything else
			// gives kind 278 for the whole text read.
			case 6: {
				if (ch >= '0' && ch <= '9') {
					obj.Append(valCh);
					NextCh();
					goto case 8;
				}
				if (ch == '+' || ch == '-') {
					obj.Append(valCh);
					NextCh();
					goto case 7;
				}
				providerToken2.kind = 278;
				break;
			}
			// After a sign at least one digit is required; '.5e+' alone gives kind 278.
			case 7: {
				if (ch >= '0' && ch <= '9') {
					obj.Append(valCh);
					NextCh();
					goto case 8;
				}
				providerToken2.kind = 278;
				break;
			}
			case 8: {
				while (true) {
					if (ch < '0' || ch > '9') {
						break;
					}
					obj.Append(valCh);
					NextCh();
				}
				providerToken2.kind = 5;
				break;
			}
			// Handles the exponent of an integer such as '12e3' or '0e+1', with the same digit and
			// sign rules as states 6 to 8; the result is kind 5.
			case 9: {
				if (ch >= '0' && ch <= '9') {
					obj.Append(valCh);
					NextCh();
					goto case 11;
				}
				if (ch == '+' || ch == '-') {
					obj.Append(valCh);
					NextCh();
					goto case 10;
				}
				providerToken2.kind = 278;
				break;
			}
			case 10: {
				if (ch >= '0' && ch <= '9') {
					obj.Append(valCh);
					NextCh();
					goto case 11;
				}
				providerToken2.kind = 278;
				break;
			}
			case 11: {
				while (true) {
					if (ch < '0' || ch > '9') {
						break;
					}
					obj.Append(valCh);
					NextCh();
				}
				providerToken2.kind = 5;
				break;
			}
			// Handles the exponent after digits and a dot with no fraction digits, such as '3.e2',
			// which runs through states 44, 50, 12 and 14 and gives kind 5.
			case 12: {
				if (ch >= '0' && ch <= '9') {
					obj.Append(valCh);
					NextCh();
					goto case 14;
				}
				if (ch == '+' || ch == '-') {
					obj.Append(valCh);
					NextCh();
					goto case 13;
				}
				providerToken2.kind = 278;
				break;
			}
			case 13: {
				if (ch >= '0' && ch <= '9') {
					obj.Append(valCh);
					NextCh();
					goto case 14;
				}
				providerToken2.kind = 278;
				break;
			}
			case 14: {
				while (true) {
					if (ch < '0' || ch > '9') {
						break;
					}
					obj.Append(valCh);
					NextCh();
				}
				providerToken2.kind = 5;
				break;
			}
			// After '0x' a single quote is required, and '0x' followed by anything else gives kind
			// 278. For example, 0x'1f' runs through states 15, 16 and 17 and gives kind 6.
			case 15: {
				if (ch == '\'') {
					obj.Append(valCh);
					NextCh();
					goto case 16;
				}
				providerToken2.kind = 278;
				break;
			}
			// Only 0 to 9 and lowercase a to f are taken inside the quotes. Any other character,
			// including an uppercase hex digit, is not the closing quote and so gives kind 278.
			case 16: {
				while (true) {
					if ((ch < '0' || ch > '9') && (ch < 'a' || ch > 'f')) {
						break;
					}
					obj.Append(valCh);
					NextCh();
				}
				if (ch == '\'') {
					obj.Append(valCh);
					NextCh();
					goto case 17;
				}
				providerToken2.kind = 278;
				break;
			}
			case 17: {
				providerToken2.kind = 6;
				break;
			}
			// Inside b'...' the quote check comes before the digit check, so b'' is accepted as
			// kind 7. Only '0' and '1' may appear before the closing quote; any other character or
			// end of input gives kind 278.
			case 18: {
				while (true) {
					if (ch == '\'') {
						obj.Append(valCh);
						NextCh();
						goto case 19;
					}
					if (ch < '0' || ch > '1') {
						break;
					}
					obj.Append(valCh);
					NextCh();
				}
				providerToken2.kind = 278;
				break;
			}
			case 19: {
				providerToken2.kind = 7;
				break;
			}
			// Inside e'...' any characters up to a quote are taken, and a doubled quote re-enters
			// the body through state 22. The result is kind 8, or 278 if the quote is never
			// closed.
			case 20: {
				while (true) {
					if (ch == '\'' || ch == -1) {
						break;
					}
					obj.Append(valCh);
					NextCh();
				}
				if (ch == '\'') {
					obj.Append(valCh);
					NextCh();
					goto case 21;
				}
				providerToken2.kind = 278;
				break;
			}
			case 21: {
				if (ch == '\'') {
					obj.Append(valCh);
					NextCh();
					goto case 22;
				}
				providerToken2.kind = 8;
				break;
			}
			case 22: {
				while (true) {
					if (ch == '\'' || ch == -1) {
						break;
					}
					obj.Append(valCh);
					NextCh();
				}
				if (ch == '\'') {
					obj.Append(valCh);
					NextCh();
					goto case 21;
				}
				providerToken2.kind = 278;
				break;
			}
			// 'u&' must be followed by a quote, and then the body works like the e'...' form with
			// doubled quotes, giving kind 9.
			case 23: {
				if (ch == '\'') {
					obj.Append(valCh);
					NextCh();
					goto case 24;
				}
				providerToken2.kind = 278;
				break;
			}
			case 24: {
				while (true) {
					if (ch == '\'' || ch == -1) {
						break;
					}
					obj.Append(valCh);
					NextCh();
				}
				if (ch == '\'') {
					obj.Append(valCh);
					NextCh();
					goto case 25;
				}
				providerToken2.kind = 278;
				break;
			}
			case 25: {
				if (ch == '\'') {
					obj.Append(valCh);
					NextCh();
					goto case 26;
				}
				providerToken2.kind = 9;
				break;
			}
			case 26: {
				while (true) {
					if (ch == '\'' || ch == -1) {
						break;
					}
					obj.Append(valCh);
					NextCh();
				}
				if (ch == '\'') {
					obj.Append(valCh);
					NextCh();
					goto case 25;
				}
				providerToken2.kind = 278;
				break;
			}
			// A backtick must be followed by exactly two more. '```' is kind 10 and ends there, so
			// a fourth backtick starts the next token, while fewer than three give kind 278.
			case 27: {
				if (ch == '`') {
					obj.Append(valCh);
					NextCh();
					goto case 28;
				}
				providerToken2.kind = 278;
				break;
			}
			case 28: {
				if (ch == '`') {
					obj.Append(valCh);
					NextCh();
					goto case 29;
				}
				providerToken2.kind = 278;
				break;
			}
			case 29: {
				providerToken2.kind = 10;
				break;
			}
			// Keeps taking characters from the operator set, which here also includes '?' and '@'
			// from the range '<' to '@'. Comment detection happens only at a token's first
			// character, so '+--' is one operator token of kind 11, not '+' followed by a comment.
			case 30: {
				while (true) {
					if (ch != '!' && ch != '#' && ((ch < '%' || ch > '&') && ((ch < '*' || ch > '+') && ch != '-' && ch != '/' && ((ch < '<' || ch > '@') && ch != '^' && ch != '|' && ch != '~' && ch != 145)))) {
						break;
					}
					obj.Append(valCh);
					NextCh();
				}
				providerToken2.kind = 11;
				providerToken2.val = obj.ToString();
				CheckLiteral(providerToken2);
				return providerToken2;
			}
			// '?' followed by identifier characters gives kind 12 with no keyword lookup.
			case 31: {
				while (true) {
					if (ch != '\0' && ch != '$' && ((ch < '0' || ch > '9') && ((ch < 'A' || ch > 'Z') && ch != '_' && ((ch < 'a' || ch > 'z') && ((ch < 127 || ch > 144) && (ch < 146 || ch > 65535)))))) {
						break;
					}
					obj.Append(valCh);
					NextCh();
				}
				providerToken2.kind = 12;
				break;
			}
			// '?"...."' reads double-quoted text with doubled-quote escapes through states 32 to
			// 34 and gives kind 12, or 278 if unclosed.
			case 32: {
				while (true) {
					if (ch == '"' || ch == -1) {
						break;
					}
					obj.Append(valCh);
					NextCh();
				}
				if (ch == '"') {
					obj.Append(valCh);
					NextCh();
					goto case 33;
				}
				providerToken2.kind = 278;
				break;
			}
			case 33: {
				if (ch == '"') {
					obj.Append(valCh);
					NextCh();
					goto case 34;
				}
				providerToken2.kind = 12;
				break;
			}
			case 34: {
				while (true) {
					if (ch == '"' || ch == -1) {
						break;
					}
					obj.Append(valCh);
					NextCh();
				}
				if (ch == '"') {
					obj.Append(valCh);
					NextCh();
					goto case 33;
				}
				providerToken2.kind = 278;
				break;
			}
			// ':' followed by identifier characters gives kind 13, and CheckLiteral then looks up
			// the text with the colon included.
			case 35: {
				while (true) {
					if (ch != '\0' && ch != '$' && ((ch < '0' || ch > '9') && ((ch < 'A' || ch > 'Z') && ch != '_' && ((ch < 'a' || ch > 'z') && ((ch < 127 || ch > 144) && (ch < 146 || ch > 65535)))))) {
						break;
					}
					obj.Append(valCh);
					NextCh();
				}
				providerToken2.kind = 13;
				providerToken2.val = obj.ToString();
				CheckLiteral(providerToken2);
				return providerToken2;
			}
			// ':"...."' follows the same doubled-quote scheme; on close, state 37 gives kind 13
			// and calls CheckLiteral, unlike the '?' and '@' quoted forms.
			case 36: {
				while (true) {
					if (ch == '"' || ch == -1) {
						break;
					}
					obj.Append(valCh);
					NextCh();
				}
				if (ch == '"') {
					obj.Append(valCh);
					NextCh();
					goto case 37;
				}
				providerToken2.kind = 278;
				break;
			}
			case 37: {
				if (ch == '"') {
					obj.Append(valCh);
					NextCh();
					goto case 38;
				}
				providerToken2.kind = 13;
				providerToken2.val = obj.ToString();
				CheckLiteral(providerToken2);
				return providerToken2;
			}
			case 38: {
				while (true) {
					if (ch == '"' || ch == -1) {
						break;
					}
					obj.Append(valCh);
					NextCh();
				}
				if (ch == '"') {
					obj.Append(valCh);
					NextCh();
					goto case 37;
				}
				providerToken2.kind = 278;
				break;
			}
			// '@' followed by identifier characters gives kind 14 with no keyword lookup.
			case 39: {
				while (true) {
					if (ch != '\0' && ch != '$' && ((ch < '0' || ch > '9') && ((ch < 'A' || ch > 'Z') && ch != '_' && ((ch < 'a' || ch > 'z') && ((ch < 127 || ch > 144) && (ch < 146 || ch > 65535)))))) {
						break;
					}
					obj.Append(valCh);
					NextCh();
				}
				providerToken2.kind = 14;
				break;
			}
			// '@"...."' reads double-quoted text with doubled-quote escapes through states 40 to
			// 42 and gives kind 14, or 278 if unclosed.
			case 40: {
				while (true) {
					if (ch == '"' || ch == -1) {
						break;
					}
					obj.Append(valCh);
					NextCh();
				}
				if (ch == '"') {
					obj.Append(valCh);
					NextCh();
					goto case 41;
				}
				providerToken2.kind = 278;
				break;
			}
			case 41: {
				if (ch == '"') {
					obj.Append(valCh);
					NextCh();
					goto case 42;
				}
				providerToken2.kind = 14;
				break;
			}
			case 42: {
				while (true) {
					if (ch == '"' || ch == -1) {
						break;
					}
					obj.Append(valCh);
					NextCh();
				}
				if (ch == '"') {
					obj.Append(valCh);
					NextCh();
					goto case 41;
				}
				providerToken2.kind = 278;
				break;
			}
			// Reads decimal digits. A '.' moves to the fraction states and a lowercase 'e' to the
			// exponent states; otherwise the token is kind 4. For example, '42' is kind 4, '42.'
			// is kind 5 via state 50, and '42.7e1' runs through states 44, 50, 51, 52 and 53.
			case 44: {
				while (true) {
					if (ch < '0' || ch > '9') {
						break;
					}
					obj.Append(valCh);
					NextCh();
				}
				if (ch == '.') {
					obj.Append(valCh);
					NextCh();
					goto case 50;
				}
				if (ch == 'e') {
					obj.Append(valCh);
					NextCh();
					goto case 9;
				}
				providerToken2.kind = 4;
				break;
			}
			// Works like state 44 but also accepts 'x' for the quoted hex form. A lone '0' is kind
			// 4, and '07' continues in state 44.
			case 45: {
				if (ch >= '0' && ch <= '9') {
					obj.Append(valCh);
					NextCh();
					goto case 44;
				}
				if (ch == '.') {
					obj.Append(valCh);
					NextCh();
					goto case 50;
				}
				if (ch == 'e') {
					obj.Append(valCh);
					NextCh();
					goto case 9;
				}
				if (ch == 'x') {
					obj.Append(valCh);
					NextCh();
					goto case 15;
				}
				providerToken2.kind = 4;
				break;
			}
			// After 'b', an identifier character continues a plain name such as 'bar' through
			// state 1, and a quote opens a bit string. A lone 'b' is kind 2 and goes through
			// CheckLiteral.
			case 46: {
				if (ch == '\0' || ch == '$' || (ch >= '0' && ch <= '9') || (ch >= 'A' && ch <= 'Z') || ch == '_' || (ch >= 'a' && ch <= 'z') || (ch >= 127 && ch <= 144) || (ch >= 146 && ch <= 65535)) {
					obj.Append(valCh);
					NextCh();
					goto case 1;
				}
				if (ch == '\'') {
					obj.Append(valCh);
					NextCh();
					goto case 18;
				}
				providerToken2.kind = 2;
				providerToken2.val = obj.ToString();
				CheckLiteral(providerToken2);
				return providerToken2;
			}
			// Works like state 46 for 'e', so a word such as 'end' continues in state 1, but a
			// quote opens the e'...' form in state 20.
			case 47: {
				if (ch == '\0' || ch == '$' || (ch >= '0' && ch <= '9') || (ch >= 'A' && ch <= 'Z') || ch=='_' || (ch >= 'a' && ch <= 'z') || (ch >= 127 && ch <= 144) || (ch >= 146 && ch <= 65535)) {
					obj.Append(valCh);
					NextCh();
					goto case 1;
				}
				if (ch == '\'') {
					obj.Append(valCh);
					NextCh();
					goto case 20;
				}
				providerToken2.kind = 2;
				providerToken2.val = obj.ToString();
				CheckLiteral(providerToken2);
				return providerToken2;
			}
			// After 'u', an '&' leads to state 23, so 'u&' without a following quote gives kind
			// 278 rather than a name and an operator.
			case 48: {
				if (ch == '\0' || ch == '$' || (ch >= '0' && ch <= '9') || (ch >= 'A' && ch <= 'Z') || ch == '_' || (ch >= 'a' && ch <= 'z') || (ch >= 127 && ch <= 144) || (ch >= 146 && ch <= 65535)) {
					obj.Append(valCh);
					NextCh();
					goto case 1;
				}
				if (ch == '&') {
					obj.Append(valCh);
					NextCh();
					goto case 23;
				}
				providerToken2.kind = 2;
				providerToken2.val = obj.ToString();
				CheckLiteral(providerToken2);
				return providerToken2;
			}
			// After '@' the continuations are checked in this order: operator character,
			// identifier character, double quote. For example, '@@' becomes an operator run
			// because '@' is in the operator set. A lone '@' is kind 11 with keyword lookup.
			case 49: {
				if (ch == '!' || ch == '#' || (ch >= '%' && ch <= '&') || (ch >= '*' && ch <= '+') || ch == '-' || ch == '/' || (ch >= '<' && ch <= '@') || ch == '^' || ch == '|' || ch == '~' || ch == 145) {
					obj.Append(valCh);
					NextCh();
					goto case 30;
				}
				if (ch == '\0' || ch == '$' || (ch >= '0' && ch <= '9') || (ch >= 'A' && ch <= 'Z') || ch == '_' || (ch >= 'a' && ch <= 'z') || (ch >= 127 && ch <= 144) || (ch >= 146 && ch <= 65535)) {
					obj.Append(valCh);
					NextCh();
					goto case 39;
				}
				if (ch == '"') {
					obj.Append(valCh);
					NextCh();
					goto case 40;
				}
				providerToken2.kind = 11;
				providerToken2.val = obj.ToString();
				CheckLiteral(providerToken2);
				return providerToken2;
			}
			// After digits and a dot, fraction digits go to state 51 and 'e' to state 12;
			// otherwise the token stays kind 5, as with '5.'.
			case 50: {
				if (ch >= '0' && ch <= '9') {
					obj.Append(valCh);
					NextCh();
					goto case 51;
				}
				if (ch == 'e') {
					obj.Append(valCh);
					NextCh();
					goto case 12;
				}
				providerToken2.kind = 5;
				break;
			}
			// Reads fraction digits, then an optional exponent handled by states 52 to 54.
			case 51: {
				while (true) {
					if (ch < '0' || ch > '9') {
						break;
					}
					obj.Append(valCh);
					NextCh();
				}
				if (ch == 'e') {
					obj.Append(valCh);
					NextCh();
					goto case 52;
				}
				providerToken2.kind = 5;
				break;
			}
			// At least one exponent digit, optionally after a sign, is required here; otherwise
			// the token is kind 278.
			case 52: {
				if (ch >= '0' && ch <= '9') {
					obj.Append(valCh);
					NextCh();
					goto case 53;
				}
				if (ch == '+' || ch == '-') {
					obj.Append(valCh);
					NextCh();
					goto case 54;
				}
				providerToken2.kind = 278;
				break;
			}
			case 53: {
				while (true) {
					if (ch < '0' || ch > '9') {
						break;
					}
					obj.Append(valCh);
					NextCh();
				}
				providerToken2.kind = 5;
				break;
			}
			case 54: {
				if (ch >= '0' && ch <= '9') {
					obj.Append(valCh);
					NextCh();
					goto case 53;
				}
				providerToken2.kind = 278;
				break;
			}
			// These states end at once: ';' gives 38, ',' 39, '(' 42, ')' 43, '.*' 84, '[' 111,
			// ']' 113, '::' 114, '{' 123, '}' 127 and '?=' 129. States 59, 62 and 65 are reached
			// only after a second character.
			case 55: {
				providerToken2.kind = 38;
				break;
			}
			case 56: {
				providerToken2.kind = 39;
				break;
			}
			case 57: {
				providerToken2.kind = 42;
				break;
			}
			case 58: {
				providerToken2.kind = 43;
				break;
			}
			case 59: {
				providerToken2.kind = 84;
				break;
			}
			case 60: {
				providerToken2.kind = 111;
				break;
			}
			case 61: {
				providerToken2.kind = 113;
				break;
			}
			case 62: {
				providerToken2.kind = 114;
				break;
			}
			case 63: {
				providerToken2.kind = 123;
				break;
			}
			case 64: {
				providerToken2.kind = 127;
				break;
			}
			case 65: {
				providerToken2.kind = 129;
				break;
			}
			// A dot followed by a digit is a number such as '.5', '.*' is kind 84, and a lone dot
			// is kind 118.
			case 66: {
				if (ch >= '0' && ch <= '9') {
					obj.Append(valCh);
					NextCh();
					goto case 5;
				}
				if (ch == '*') {
					obj.Append(valCh);
					NextCh();
					goto case 59;
				}
				providerToken2.kind = 118;
				break;
			}
			// A name or a quote after '?' is checked before '=', and '?=' becomes kind 129 through
			// state 65. A lone '?' is kind 12.
			case 67: {
				if (ch == '\0' || ch == '$' || (ch >= '0' && ch <= '9') || (ch >= 'A' && ch <= 'Z') || ch == '_' || (ch >= 'a' && ch <= 'z') || (ch >= 127 && ch <= 144) || (ch >= 146 && ch <= 65535)) {
					obj.Append(valCh);
					NextCh();
					goto case 31;
				}
				if (ch == '"') {
					obj.Append(valCh);
					NextCh();
					goto case 32;
				}
				if (ch == '=') {
					obj.Append(valCh);
					NextCh();
					goto case 65;
				}
				providerToken2.kind = 12;
				break;
			}
			// A lone ':' is kind 13 and still goes through CheckLiteral, while '::' is kind 114.
			case 68: {
				if (ch == '\0' || ch == '$' || (ch >= '0' && ch <= '9') || (ch >= 'A' && ch <= 'Z') || ch == '_' || (ch >= 'a' && ch <= 'z') || (ch >= 127 && ch <= 144) || (ch >= 146 && ch <= 65535)) {
					obj.Append(valCh);
					NextCh();
					goto case 35;
				}
				if (ch == '"') {
					obj.Append(valCh);
					NextCh();
					goto case 36;
				}
				if (ch == ':') {
					obj.Append(valCh);
					NextCh();
					goto case 62;
				}
				providerToken2.kind = 13;
				providerToken2.val = obj.ToString();
				CheckLiteral(providerToken2);
				return providerToken2;
			}
			// Reached only after TryScanDollarString has rejected the '$'. '$' plus digits, such
			// as '$12', is kind 15; otherwise the '$' alone is kind 119 and the next character
			// starts a new token.
			case 69: {
				if (ch < '0' || ch > '9') {
					providerToken2.kind = 119;
					break;
				}
				obj.Append(valCh);
				NextCh();
				while (true) {
					if (ch < '0' || ch > '9') {
						break;
					}
					obj.Append(valCh);
					NextCh();
				}
				providerToken2.kind = 15;
				break;
			}
		}
		// Every break ends here, so a rejected literal keeps all the text read so far as its val.
		providerToken2.val = obj.ToString();
		return providerToken2;
	}
	/// <summary>
	/// Searches buffer forward from startIndex for pattern and returns the first matching index, or
	/// 0 when there is no match. The caller treats 0 as no match. Bounding index by buffer.Length -
	/// pattern.Length keeps buffer[index + matched] in range, and pattern[0] is read, so the
	/// pattern must have at least one character. For example, 'ab' in 'xxab' from 0 gives 2.
	/// </summary>
	private int IndexOfTag(string pattern, char[] buffer, uint startIndex) {
		for (int index = (int)startIndex; index <= buffer.Length - pattern.Length; ++index) {
			if (buffer[index] == pattern[0]) {
				int matched, length = pattern.Length;
				for (matched = 0; matched < length && buffer[index + matched] == pattern[matched]; ++matched) {
				}
				if (matched == length) {
					return index;
				}
			}
		}
		return 0;
	}
	/// <summary>
	/// Handles the two literal forms that start with '$' or a quote. It returns true with kind 10
	/// and val set. On failure it returns false with kind 278; for '$' it first rewinds and sets ch
	/// and valCh back to '$' so that NextToken scans it again through state 69.
	/// </summary>
	public bool TryScanDollarString(CyviNix.SyveVio.Token token) {
		if (ch == '$') {
			// The code treats fBuffer.Pos as one past the current character. startPos is therefore
			// the offset of the '$', and startPos + 1 is where reading resumes when ch is reset to
			// '$'.
			int startPos = fBuffer.Pos - 1;
			string tag = "";
			NextCh();
			// A '$' followed directly by a digit, as in '$1', is not a tagged literal and is left
			// to state 69.
			if (ch >= '0' && ch <= '9') {
				fBuffer.Pos = startPos + 1;
				valCh = '$';
				ch = '$';
				token.kind = 278;
				return false;
			}
			// The tag is every character up to the next '$' and may be empty, as in '$$'.
			// Whitespace is not excluded from it.
			while (ch != -1 && ch != '$') {
				tag += valCh.ToString();
				NextCh();
			}
			// With no second '$' before end of input, the scanner rewinds and nothing is consumed
			// beyond the '$'.
			if (ch == -1) {
				fBuffer.Pos = startPos + 1;
				valCh = '$';
				ch = '$';
				token.kind = 278;
				return false;
			}
			if (ch == '$') {
				NextCh();
			}
			// The closing delimiter is the tag with the same resource string on both sides. It is
			// searched for across the whole buffer text, starting after the opening delimiter.
			int endPos = IndexOfTag(ResourceStrings.GetInternedString("", 58175) + tag + ResourceStrings.GetInternedString("", 58175), fBuffer.Buf.ToCharArray(), (uint)fBuffer.Pos);
			// With no closing delimiter the scanner rewinds, so the '$' later becomes kind 119 in
			// state 69 unless digits follow it.
			if (endPos == 0) {
				fBuffer.Pos = startPos + 1;
				valCh = '$';
				ch = '$';
				token.kind = 278;
				return false;
			}
			// Turns the match index into the end offset that is used for the slice and for
			// resuming reading. For example, a match at 40 with the tag 'ab' gives 44.
			endPos = endPos + 2 + tag.Length;
			string text = fBuffer.GetString(startPos, endPos);
			fBuffer.Pos = endPos;
			// Loads the character at the new buffer position so that scanning resumes after the
			// literal.
			NextCh();
			token.val = text;
			token.kind = 10;
			return true;
		}
		// In the quote form, ch is the opening quote and is appended first. The loop appends up to
		// the next quote, appends that quote, skips ignorable characters, and goes on if another
		// quote follows. A doubled quote and quoted pieces separated by whitespace therefore join
		// into one literal: 'ab' 'cd' gives 'ab''cd' with the space dropped, and 'it''s' stays as
		// written.
		System.Text.StringBuilder literal = new System.Text.StringBuilder();
		while (true) {
			literal.Append(valCh);
			NextCh();
			if (ch != -1 && ch != '\'') {
				continue;
			}
			// End of input inside the quotes gives false with kind 278.
			if (ch == -1) {
				token.kind = 278;
				return false;
			}
			literal.Append(valCh);
			NextCh();
			// Whitespace after a closing quote is consumed even when no further quote follows, so
			// the next token starts after it.
			while (ch != -1 && ignore[ch]) {
				NextCh();
			}
			if (ch != '\'') {
				break;
			}
		}
		token.val = literal.ToString();
		token.kind = 10;
		return true;
	}
	/// <summary>
	/// Called with ch on '-'. If a second '-' follows, everything up to and including the first CR
	/// or LF becomes a kind-36 comment token. level starts at 1 and the first line break takes it
	/// to 0, so the text ends with that break character; for CRLF only the CR is included and the
	/// LF is left for the next call.
	/// </summary>
	protected CyviNix.SyveVio.Token ScanLineComment() {
		CyviNix.SyveVio.Token token = new CyviNix.SyveVio.Token();
		token.kind = 36;
		token.pos.pos = pos;
		token.pos.col = pos - lineStart + 1;
		token.pos.line = line;
		token.comment = true;
		int level = 1;
		int startLine = line;
		System.Text.StringBuilder text = new System.Text.StringBuilder();
		text.Append(valCh);
		// State is saved before the look-ahead so that a lone '-' can be put back and scanned as
		// an operator.
		int savedLineStart = lineStart;
		int savedPos = pos;
		int savedBufferPos = fBuffer.Pos;
		int savedCh = ch;
		char savedValCh = valCh;
		NextCh();
		if (ch == '-') {
			text.Append(valCh);
			NextCh();
			while (true) {
				if (ch == 13 || ch == 10) {
					level--;
					if (level == 0) {
						// oldEols records the difference between the line counter now and when the
						// comment began.
						oldEols = line - startLine;
						text.Append(valCh);
						NextCh();
						token.val = text.ToString();
						return token;
					}
					text.Append(valCh);
					NextCh();
				} else {
					// End of input before any line break makes the method return null.
					if (ch == -1) {
						return null;
					}
					text.Append(valCh);
					NextCh();
				}
			}
		}
		// The single look-ahead was not '-'. Position, buffer offset and both current characters
		// are restored; when the look-ahead landed on a carriage return (13), line is also
		// decremented and lineStart restored.
		if (ch == 13) {
			line--;
			lineStart = savedLineStart;
		}
		pos = savedPos;
		fBuffer.Pos = savedBufferPos;
		ch = savedCh;
		valCh = savedValCh;
		return null;
	}
	protected CyviNix.SyveVio.Token ScanBlockComment() {
		CyviNix.SyveVio.Token token = new CyviNix.SyveVio.Token();
		token.kind = 37;
		token.pos.pos = pos;
		token.pos.col = pos - lineStart + 1;
		token.pos.line = line;
		token.comment = true;
		int level = 1;
		int startLine = line;
		System.Text.StringBuilder text = new System.Text.StringBuilder();
		text.Append(valCh);
		int savedLineStart = lineStart;
		int savedPos = pos;
		int savedBufferPos = fBuffer.Pos;
		int savedCh = ch;
		char savedValCh = valCh;
		NextCh();
		if (ch == '*') {
			text.Append(valCh);
			NextCh();
			while (true) {
				if (ch == '*') {
					text.Append(valCh);
					NextCh();
					if (ch == '/') {
						level--;
						if (level == 0) {
							oldEols = line - startLine;
							text.Append(valCh);
							NextCh();
							token.val = text.ToString();
							return token;
						}
						text.Append(valCh);
						NextCh();
					}
				} else if (ch == '/') {
					text.Append(valCh);
					NextCh();
					if (ch == '*') {
						level++;
						text.Append(valCh);
						NextCh();
					}
				} else {
					if (ch == -1) {
						return null;
					}
					text.Append(valCh);
					NextCh();
				}
			}
		}
		// The character after '/' was not '*'. The same restore as in ScanLineComment puts the
		// scanner back on the '/', which then becomes an operator token.
		if (ch == 13) {
			line--;
			lineStart = savedLineStart;
		}
		pos = savedPos;
		fBuffer.Pos = savedBufferPos;
		ch = savedCh;
		valCh = savedValCh;
		return null;
	}
	public KeywordScanner3() {
	}
	/// <summary>
	/// Static array returned by GetKeywords. It is built from many of the same resource lookups as
	/// the literalKinds keys but is a separate list, so adding a keyword to one does not add it to
	/// the other.
	/// </summary>
	private static string[] keywords = {
		ResourceStrings.GetInternedString("", 62295), ResourceStrings.GetInternedString("", 59087), ResourceStrings.GetInternedString("", 59891), ResourceStrings.GetInternedString("", 57796),
		ResourceStrings.GetInternedString("", 62284), ResourceStrings.GetInternedString("", 57501), ResourceStrings.GetInternedString("", 61777), ResourceStrings.GetInternedString("", 62455),
		ResourceStrings.GetInternedString("", 57844), ResourceStrings.GetInternedString("", 62868), ResourceStrings.GetInternedString("", 60577), ResourceStrings.GetInternedString("", 57581),
		ResourceStrings.GetInternedString("", 63075), ResourceStrings.GetInternedString("", 62989), ResourceStrings.GetInternedString("", 62092), ResourceStrings.GetInternedString("", 59496),
		ResourceStrings.GetInternedString("", 57693), ResourceStrings.GetInternedString("", 60891), ResourceStrings.GetInternedString("", 60508), ResourceStrings.GetInternedString("", 59087),
		ResourceStrings.GetInternedString("", 57869), ResourceStrings.GetInternedString("", 61304), ResourceStrings.GetInternedString("", 59264), ResourceStrings.GetInternedString("", 60511),
		ResourceStrings.GetInternedString("", 62691), ResourceStrings.GetInternedString("", 58949), ResourceStrings.GetInternedString("", 62375), ResourceStrings.GetInternedString("", 63719),
		ResourceStrings.GetInternedString("", 57976), ResourceStrings.GetInternedString("", 58438), ResourceStrings.GetInternedString("", 59022), ResourceStrings.GetInternedString("", 60072),
		ResourceStrings.GetInternedString("", 62088), ResourceStrings.GetInternedString("", 58227), ResourceStrings.GetInternedString("", 58023), ResourceStrings.GetInternedString("", 60854),
		ResourceStrings.GetInternedString("", 59578), ResourceStrings.GetInternedString("", 58198), ResourceStrings.GetInternedString("", 57715), ResourceStrings.GetInternedString("", 59809),
		ResourceStrings.GetInternedString("", 58477), ResourceStrings.GetInternedString("", 60786), ResourceStrings.GetInternedString("", 61768), ResourceStrings.GetInternedString("", 60348),
		ResourceStrings.GetInternedString("", 62667), ResourceStrings.GetInternedString("", 60695), ResourceStrings.GetInternedString("", 58260), ResourceStrings.GetInternedString("", 61341),
		ResourceStrings.GetInternedString("", 60157), ResourceStrings.GetInternedString("", 60288), ResourceStrings.GetInternedString("", 63022), ResourceStrings.GetInternedString("", 59521),
		ResourceStrings.GetInternedString("", 58477), ResourceStrings.GetInternedString("", 58260), ResourceStrings.GetInternedString("", 60273), ResourceStrings.GetInternedString("", 61109),
		ResourceStrings.GetInternedString("", 58765), ResourceStrings.GetInternedString("", 57783), ResourceStrings.GetInternedString("", 63742), ResourceStrings.GetInternedString("", 62973),
		ResourceStrings.GetInternedString("", 62534), ResourceStrings.GetInternedString("", 58445), ResourceStrings.GetInternedString("", 58772), ResourceStrings.GetInternedString("", 62693),
		ResourceStrings.GetInternedString("", 61207), ResourceStrings.GetInternedString("", 63368), ResourceStrings.GetInternedString("", 59249), ResourceStrings.GetInternedString("", 60264),
		ResourceStrings.GetInternedString("", 62370), ResourceStrings.GetInternedString("", 57630), ResourceStrings.GetInternedString("", 59856), ResourceStrings.GetInternedString("", 58761),
		ResourceStrings.GetInternedString("", 60608), ResourceStrings.GetInternedString("", 60658), ResourceStrings.GetInternedString("", 62833), ResourceStrings.GetInternedString("", 58195),
		ResourceStrings.GetInternedString("", 58052), ResourceStrings.GetInternedString("", 58341), ResourceStrings.GetInternedString("", 58845), ResourceStrings.GetInternedString("", 61880),
		ResourceStrings.GetInternedString("", 62929), ResourceStrings.GetInternedString("", 61627), ResourceStrings.GetInternedString("", 59550), ResourceStrings.GetInternedString("", 61541),
		ResourceStrings.GetInternedString("", 61467), ResourceStrings.GetInternedString("", 59853), ResourceStrings.GetInternedString("", 58443), ResourceStrings.GetInternedString("", 58152),
		ResourceStrings.GetInternedString("", 62928), ResourceStrings.GetInternedString("", 58589), ResourceStrings.GetInternedString("", 62181), ResourceStrings.GetInternedString("", 58974),
		ResourceStrings.GetInternedString("", 61839), ResourceStrings.GetInternedString("", 60346), ResourceStrings.GetInternedString("", 58241), ResourceStrings.GetInternedString("", 63718),
		ResourceStrings.GetInternedString("", 61601), ResourceStrings.GetInternedString("", 61412), ResourceStrings.GetInternedString("", 59525), ResourceStrings.GetInternedString("", 59796),
		ResourceStrings.GetInternedString("", 59541), ResourceStrings.GetInternedString("", 62221), ResourceStrings.GetInternedString("", 60357), ResourceStrings.GetInternedString("", 61550),
		ResourceStrings.GetInternedString("", 62198), ResourceStrings.GetInternedString("", 60740), ResourceStrings.GetInternedString("", 57908), ResourceStrings.GetInternedString("", 60660),
		ResourceStrings.GetInternedString("", 60451), ResourceStrings.GetInternedString("", 61522), ResourceStrings.GetInternedString("", 59584), ResourceStrings.GetInternedString("", 61987),
		ResourceStrings.GetInternedString("", 61564), ResourceStrings.GetInternedString("", 61050), ResourceStrings.GetInternedString("", 58162), ResourceStrings.GetInternedString("", 58104),
		ResourceStrings.GetInternedString("", 58381), ResourceStrings.GetInternedString("", 61744), ResourceStrings.GetInternedString("", 60026), ResourceStrings.GetInternedString("", 58552),
		ResourceStrings.GetInternedString("", 57972), ResourceStrings.GetInternedString("", 63254), ResourceStrings.GetInternedString("", 61372), ResourceStrings.GetInternedString("", 58190),
		ResourceStrings.GetInternedString("", 61432), ResourceStrings.GetInternedString("", 63283), ResourceStrings.GetInternedString("", 63621), ResourceStrings.GetInternedString("", 62403),
		ResourceStrings.GetInternedString("", 61030), ResourceStrings.GetInternedString("", 62953), ResourceStrings.GetInternedString("", 58733), ResourceStrings.GetInternedString("", 63565),
		ResourceStrings.GetInternedString("", 59095), ResourceStrings.GetInternedString("", 62396), ResourceStrings.GetInternedString("", 60783), ResourceStrings.GetInternedString("", 63691),
		ResourceStrings.GetInternedString("", 60153), ResourceStrings.GetInternedString("", 57821), ResourceStrings.GetInternedString("", 60536), ResourceStrings.GetInternedString("", 63342),
		ResourceStrings.GetInternedString("", 60416), ResourceStrings.GetInternedString("", 61787), ResourceStrings.GetInternedString("", 59345), ResourceStrings.GetInternedString("", 59712),
		ResourceStrings.GetInternedString("", 60905), ResourceStrings.GetInternedString("", 62781), ResourceStrings.GetInternedString("", 61757), ResourceStrings.GetInternedString("", 60815),
		ResourceStrings.GetInternedString("", 60486), ResourceStrings.GetInternedString("", 59912), ResourceStrings.GetInternedString("", 62696), ResourceStrings.GetInternedString("", 63074),
		ResourceStrings.GetInternedString("", 58815), ResourceStrings.GetInternedString("", 62291), ResourceStrings.GetInternedString("", 61472), ResourceStrings.GetInternedString("", 62909),
		ResourceStrings.GetInternedString("", 62207), ResourceStrings.GetInternedString("", 61878), ResourceStrings.GetInternedString("", 61216), ResourceStrings.GetInternedString("", 61715),
		ResourceStrings.GetInternedString("", 63124), ResourceStrings.GetInternedString("", 61813), ResourceStrings.GetInternedString("", 61590), ResourceStrings.GetInternedString("", 62789),
		ResourceStrings.GetInternedString("", 63017), ResourceStrings.GetInternedString("", 60711), ResourceStrings.GetInternedString("", 61278), ResourceStrings.GetInternedString("", 59081),
		ResourceStrings.GetInternedString("", 59895), ResourceStrings.GetInternedString("", 61655), ResourceStrings.GetInternedString("", 58836), ResourceStrings.GetInternedString("", 58624),
		ResourceStrings.GetInternedString("", 58144), ResourceStrings.GetInternedString("", 57903), ResourceStrings.GetInternedString("", 61832), ResourceStrings.GetInternedString("", 57564),
		ResourceStrings.GetInternedString("", 61027), ResourceStrings.GetInternedString("", 62497), ResourceStrings.GetInternedString("", 60711), ResourceStrings.GetInternedString("", 59139),
		ResourceStrings.GetInternedString("", 63469), ResourceStrings.GetInternedString("", 60647), ResourceStrings.GetInternedString("", 58870), ResourceStrings.GetInternedString("", 59011),
		ResourceStrings.GetInternedString("", 58416), ResourceStrings.GetInternedString("", 58183), ResourceStrings.GetInternedString("", 62585), ResourceStrings.GetInternedString("", 61666),
		ResourceStrings.GetInternedString("", 62294), ResourceStrings.GetInternedString("", 58994), ResourceStrings.GetInternedString("", 63601), ResourceStrings.GetInternedString("", 63598),
		ResourceStrings.GetInternedString("", 61560), ResourceStrings.GetInternedString("", 59655), ResourceStrings.GetInternedString("", 62013), ResourceStrings.GetInternedString("", 60937),
		ResourceStrings.GetInternedString("", 61827), ResourceStrings.GetInternedString("", 60588), ResourceStrings.GetInternedString("", 61775), ResourceStrings.GetInternedString("", 60407),
		ResourceStrings.GetInternedString("", 57559), ResourceStrings.GetInternedString("", 61699), ResourceStrings.GetInternedString("", 57714), ResourceStrings.GetInternedString("", 62968),
		ResourceStrings.GetInternedString("", 59032), ResourceStrings.GetInternedString("", 57438), ResourceStrings.GetInternedString("", 63065), ResourceStrings.GetInternedString("", 58701),
		ResourceStrings.GetInternedString("", 57383), ResourceStrings.GetInternedString("", 61415), ResourceStrings.GetInternedString("", 57720), ResourceStrings.GetInternedString("", 59368),
		ResourceStrings.GetInternedString("", 63030), ResourceStrings.GetInternedString("", 58262), ResourceStrings.GetInternedString("", 60925), ResourceStrings.GetInternedString("", 63246),
		ResourceStrings.GetInternedString("", 57479), ResourceStrings.GetInternedString("", 57667), ResourceStrings.GetInternedString("", 60853), ResourceStrings.GetInternedString("", 62597),
		ResourceStrings.GetInternedString("", 62434), ResourceStrings.GetInternedString("", 63538), ResourceStrings.GetInternedString("", 61436), ResourceStrings.GetInternedString("", 62164),
		ResourceStrings.GetInternedString("", 58858), ResourceStrings.GetInternedString("", 58926), ResourceStrings.GetInternedString("", 63462), ResourceStrings.GetInternedString("", 63303),
		ResourceStrings.GetInternedString("", 62290), ResourceStrings.GetInternedString("", 60005), ResourceStrings.GetInternedString("", 59357), ResourceStrings.GetInternedString("", 62420),
		ResourceStrings.GetInternedString("", 63668)
	};
	/// <summary>
	/// Built once when the type initializes and shared by every scanner instance; CheckLiteral
	/// reads it for each identifier-like or operator token.
	/// </summary>
	private static readonly Dictionary<string, int> literalKinds = CreateLiteralKinds();
}
}
