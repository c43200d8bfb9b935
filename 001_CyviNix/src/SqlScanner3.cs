/*
 * Turns SQL text into tokens, each with a start position, its text and a kind number. InitInternal
 * fills the ignore set and the start table, which maps a first character to a scanner state.
 * NextToken skips ignored characters and tries the comment readers, then runs a hand-coded state
 * machine: each case tests the current character, appends it, advances and jumps with goto to the
 * next state, or stops and sets a kind. Identifier-like text goes to CheckLiteral, which swaps
 * kind 4 for a keyword kind through a lazily built static dictionary. ScanLineComment and
 * ScanBlockComment save the reader state and rewind it when no comment follows, so '-' and '/' can
 * still become operators.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CyviNix.SyveVio;

/// <summary>
/// Scanner that splits SQL query strings into tokens and recognizes keywords.
/// </summary>
internal class SqlScanner3 : BaseScanner
{
	public const int CharLimit = 65536;
	/// <summary>
	/// ErrorKind and UnknownKind share 261, the kind NextToken writes as a literal for every token
	/// it cannot complete.
	/// </summary>
	public const int ErrorKind = 261;
	public const int UnknownKind = 261;
	/// <summary>
	/// Each TokenCodeN holds the value N; NextToken assigns kinds as literals rather than through
	/// these names, e.g. identifiers get 4, which equals TokenCode4.
	/// </summary>
	public const int TokenCode0 = 0;
	public const int TokenCode1 = 1;
	public const int TokenCode2 = 2;
	public const int TokenCode3 = 3;
	public const int TokenCode4 = 4;
	public const int TokenCode5 = 5;
	public const int TokenCode6 = 6;
	public const int TokenCode7 = 7;
	public const int TokenCode8 = 8;
	public const int TokenCode9 = 9;
	public const int TokenCode10 = 10;
	public const int TokenCode11 = 11;
	public const int TokenCode12 = 12;
	public const int TokenCode13 = 13;
	public const int TokenCode14 = 14;
	public const int TokenCode15 = 15;
	public const int TokenCode16 = 16;
	public const int TokenCode17 = 17;
	public const int TokenCode18 = 18;
	public const int TokenCode19 = 19;
	public const int TokenCode20 = 20;
	public const int TokenCode21 = 21;
	public const int TokenCode22 = 22;
	public const int TokenCode23 = 23;
	public const int TokenCode24 = 24;
	public const int TokenCode25 = 25;
	public const int TokenCode26 = 26;
	public const int TokenCode27 = 27;
	public const int TokenCode28 = 28;
	public const int TokenCode29 = 29;
	public const int TokenCode30 = 30;
	public const int TokenCode31 = 31;
	public const int TokenCode32 = 32;
	public const int TokenCode33 = 33;
	public const int TokenCode34 = 34;
	public const int TokenCode35 = 35;
	public const int TokenCode36 = 36;
	public const int TokenCode37 = 37;
	public const int TokenCode38 = 38;
	public const int TokenCode39 = 39;
	public const int TokenCode40 = 40;
	public const int TokenCode41 = 41;
	public const int TokenCode42 = 42;
	public const int TokenCode43 = 43;
	public const int TokenCode44 = 44;
	public const int TokenCode45 = 45;
	public const int TokenCode46 = 46;
	public const int TokenCode47 = 47;
	public const int TokenCode48 = 48;
	public const int TokenCode49 = 49;
	public const int TokenCode50 = 50;
	public const int TokenCode51 = 51;
	public const int TokenCode52 = 52;
	public const int TokenCode53 = 53;
	public const int TokenCode54 = 54;
	public const int TokenCode55 = 55;
	public const int TokenCode56 = 56;
	public const int TokenCode57 = 57;
	public const int TokenCode58 = 58;
	public const int TokenCode59 = 59;
	public const int TokenCode60 = 60;
	public const int TokenCode61 = 61;
	public const int TokenCode62 = 62;
	public const int TokenCode63 = 63;
	public const int TokenCode64 = 64;
	public const int TokenCode65 = 65;
	public const int TokenCode66 = 66;
	public const int TokenCode67 = 67;
	public const int TokenCode68 = 68;
	public const int TokenCode69 = 69;
	public const int TokenCode70 = 70;
	public const int TokenCode71 = 71;
	public const int TokenCode72 = 72;
	public const int TokenCode73 = 73;
	public const int TokenCode74 = 74;
	public const int TokenCode75 = 75;
	public const int TokenCode76 = 76;
	public const int TokenCode77 = 77;
	public const int TokenCode78 = 78;
	public const int TokenCode79 = 79;
	public const int TokenCode80 = 80;
	public const int TokenCode81 = 81;
	public const int TokenCode82 = 82;
	public const int TokenCode83 = 83;
	public const int TokenCode84 = 84;
	public const int TokenCode85 = 85;
	public const int TokenCode86 = 86;
	public const int TokenCode87 = 87;
	public const int TokenCode88 = 88;
	public const int TokenCode89 = 89;
	public const int TokenCode90 = 90;
	public const int TokenCode91 = 91;
	public const int TokenCode92 = 92;
	public const int TokenCode93 = 93;
	public const int TokenCode94 = 94;
	public const int TokenCode95 = 95;
	public const int TokenCode96 = 96;
	public const int TokenCode97 = 97;
	public const int TokenCode98 = 98;
	public const int TokenCode99 = 99;
	public const int TokenCode100 = 100;
	public const int TokenCode101 = 101;
	public const int TokenCode102 = 102;
	public const int TokenCode103 = 103;
	public const int TokenCode104 = 104;
	public const int TokenCode105 = 105;
	public const int TokenCode106 = 106;
	public const int TokenCode107 = 107;
	public const int TokenCode108 = 108;
	public const int TokenCode109 = 109;
	public const int TokenCode110 = 110;
	public const int TokenCode111 = 111;
	public const int TokenCode112 = 112;
	public const int TokenCode113 = 113;
	public const int TokenCode114 = 114;
	public const int TokenCode115 = 115;
	public const int TokenCode116 = 116;
	public const int TokenCode117 = 117;
	public const int TokenCode118 = 118;
	public const int TokenCode119 = 119;
	public const int TokenCode120 = 120;
	public const int TokenCode121 = 121;
	public const int TokenCode122 = 122;
	public const int TokenCode123 = 123;
	public const int TokenCode124 = 124;
	public const int TokenCode125 = 125;
	public const int TokenCode126 = 126;
	public const int TokenCode127 = 127;
	public const int TokenCode128 = 128;
	public const int TokenCode129 = 129;
	public const int TokenCode130 = 130;
	public const int TokenCode131 = 131;
	public const int TokenCode132 = 132;
	public const int TokenCode133 = 133;
	public const int TokenCode134 = 134;
	public const int TokenCode135 = 135;
	public const int TokenCode136 = 136;
	public const int TokenCode137 = 137;
	public const int TokenCode138 = 138;
	public const int TokenCode139 = 139;
	public const int TokenCode140 = 140;
	public const int TokenCode141 = 141;
	public const int TokenCode142 = 142;
	public const int TokenCode143 = 143;
	public const int TokenCode144 = 144;
	public const int TokenCode145 = 145;
	public const int TokenCode146 = 146;
	public const int TokenCode147 = 147;
	public const int TokenCode148 = 148;
	public const int TokenCode149 = 149;
	public const int TokenCode150 = 150;
	public const int TokenCode151 = 151;
	public const int TokenCode152 = 152;
	public const int TokenCode153 = 153;
	public const int TokenCode154 = 154;
	public const int TokenCode155 = 155;
	public const int TokenCode156 = 156;
	public const int TokenCode157 = 157;
	public const int TokenCode158 = 158;
	public const int TokenCode159 = 159;
	public const int TokenCode160 = 160;
	public const int TokenCode161 = 161;
	public const int TokenCode162 = 162;
	public const int TokenCode163 = 163;
	public const int TokenCode164 = 164;
	public const int TokenCode165 = 165;
	public const int TokenCode166 = 166;
	public const int TokenCode167 = 167;
	public const int TokenCode168 = 168;
	public const int TokenCode169 = 169;
	public const int TokenCode170 = 170;
	public const int TokenCode171 = 171;
	public const int TokenCode172 = 172;
	public const int TokenCode173 = 173;
	public const int TokenCode174 = 174;
	public const int TokenCode175 = 175;
	public const int TokenCode176 = 176;
	public const int TokenCode177 = 177;
	public const int TokenCode178 = 178;
	public const int TokenCode179 = 179;
	public const int TokenCode180 = 180;
	public const int TokenCode181 = 181;
	public const int TokenCode182 = 182;
	public const int TokenCode183 = 183;
	public const int TokenCode184 = 184;
	public const int TokenCode185 = 185;
	public const int TokenCode186 = 186;
	public const int TokenCode187 = 187;
	public const int TokenCode188 = 188;
	public const int TokenCode189 = 189;
	public const int TokenCode190 = 190;
	public const int TokenCode191 = 191;
	public const int TokenCode192 = 192;
	public const int TokenCode193 = 193;
	public const int TokenCode194 = 194;
	public const int TokenCode195 = 195;
	public const int TokenCode196 = 196;
	public const int TokenCode197 = 197;
	public const int TokenCode198 = 198;
	public const int TokenCode199 = 199;
	public const int TokenCode200 = 200;
	public const int TokenCode201 = 201;
	public const int TokenCode202 = 202;
	public const int TokenCode203 = 203;
	public const int TokenCode204 = 204;
	public const int TokenCode205 = 205;
	public const int TokenCode206 = 206;
	public const int TokenCode207 = 207;
	public const int TokenCode208 = 208;
	public const int TokenCode209 = 209;
	public const int TokenCode210 = 210;
	public const int TokenCode211 = 211;
	public const int TokenCode212 = 212;
	public const int TokenCode213 = 213;
	public const int TokenCode214 = 214;
	public const int TokenCode215 = 215;
	public const int TokenCode216 = 216;
	public const int TokenCode217 = 217;
	public const int TokenCode218 = 218;
	public const int TokenCode219 = 219;
	public const int TokenCode220 = 220;
	public const int TokenCode221 = 221;
	public const int TokenCode222 = 222;
	public const int TokenCode223 = 223;
	public const int TokenCode224 = 224;
	public const int TokenCode225 = 225;
	public const int TokenCode226 = 226;
	public const int TokenCode227 = 227;
	public const int TokenCode228 = 228;
	public const int TokenCode229 = 229;
	public const int TokenCode230 = 230;
	public const int TokenCode231 = 231;
	public const int TokenCode232 = 232;
	public const int TokenCode233 = 233;
	public const int TokenCode234 = 234;
	public const int TokenCode235 = 235;
	public const int TokenCode236 = 236;
	/// <summary>
	/// TokenCode237 and TokenCode238 match the kinds ScanLineComment and ScanBlockComment put on
	/// the comment tokens they return.
	/// </summary>
	public const int TokenCode237 = 237;
	public const int TokenCode238 = 238;

	/// <summary>
	/// Fills the two tables NextToken relies on: ignore, which decides which characters the skip
	/// loop passes over, and start, which picks the first state of the machine from the first
	/// character of a token.
	/// </summary>
	public override void InitInternal()
	{
		// Codes 1 through 32 (control characters and space) are skipped between tokens; code 0 is
		// not, and the identifier loop accepts it as part of a name.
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

		// Any character without an explicit entry below starts identifier scanning in state 18;
		// this covers uppercase letters, every lowercase letter but 'e', '$', '_' and all codes
		// from 126 up.
		start.DefaultState = 18;
		// Zero means an error token of one character; these entries matter only when AllowSpaces
		// is false, because then the skip loop does not run and a space or control character
		// reaches the table.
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
		// '!' never stands alone: state 69 accepts only '=', '>' or '<' after it and otherwise
		// yields an error token.
		start[33] = 69; // '!'
		// State 19 reads a double-quoted run in which a doubled quote continues the text, ending
		// as kind 5.
		start[34] = 19; // '"'
		// '#', like '&', '@', '[', '\\', ']', '^', '`' and '}' below, maps to 0, so each becomes a
		// one-character error token and the next call resumes after it.
		start[35] = 0;
		// '%' ends at once as kind 249.
		start[37] = 58; // '%'
		start[38] = 0;
		// State 24 reads a single-quoted run with doubled quotes allowed, ending as kind 7.
		start[39] = 24; // '\''
		// '(' , ')', '*', ',' and ';' are complete tokens after one character, with kinds 240,
		// 241, 242, 9 and 239.
		start[40] = 48; // '('
		start[41] = 49; // ')'
		start[42] = 50; // '*'
		start[43] = 53; // '+'
		// '+' ends at once as kind 245, so a sign before a number is a separate token.
		start[44] = 27; // ','
		// '-' reaches state 54 (kind 246) only when AllowComments is off or ScanLineComment found
		// no second dash and rewound.
		start[45] = 54; // '-'
		// State 67 turns '.' into a fraction when a digit follows, into '.*' when '*' follows, and
		// otherwise into kind 8.
		start[46] = 67; // '.'
		// '/' reaches state 57 (kind 248) only after ScanBlockComment found no '*' or comments are
		// off.
		start[47] = 57; // '/'
		// A leading '0' gets its own state so that "0x" can start a hexadecimal literal; '1' to
		// '9' go to state 33, which has no 'x' branch.
		start[48] = 34; // '0'
		start[49] = 33; // '1'
		start[50] = 33; // '2'
		start[51] = 33; // '3'
		start[52] = 33; // '4'
		start[53] = 33; // '5'
		start[54] = 33; // '6'
		start[55] = 33; // '7'
		start[56] = 33; // '8'
		start[57] = 33; // '9'
		// ':' is kind 252 and '?' below is kind 251, each one character long.
		start[58] = 60; // ':'
		start[59] = 47; // ';'
		// State 68 handles '<', '<>' and '<=', giving kinds 257, 253 and 255.
		start[60] = 68; // '<'
		start[61] = 51; // '='
		// State 70 gives '>' kind 260, or '>=' kind 258.
		start[62] = 70; // '>'
		start[63] = 59; // '?'
		start[64] = 0;
		// '[', '\\', ']', '^' and '`' are error characters; '_' (95) has no entry and so starts an
		// identifier.
		start[91] = 0;
		start[92] = 0;
		start[93] = 0;
		start[94] = 0;
		start[96] = 0;
		// Only lowercase 'e' leaves the default, because state 35 begins the path that recognizes
		// "end-exec"; an uppercase 'E' takes the plain identifier route.
		start[101] = 35; // 'e'
		// State 8 begins a brace-delimited form: 'd' or 't' with an optional 's', an optional 'n',
		// a quoted text and a closing '}', ending as kind 3.
		start[123] = 8; // '{'
		// '|' needs a second '|' to become kind 247; a single one is an error token.
		start[124] = 55; // '|'
		start[125] = 0;
	}

	/// <summary>
	/// Keyword table shared by all instances, built on the first CheckLiteral call, mapping token
	/// text to kind.
	/// </summary>
	private static Dictionary<string, int> keywordKinds;

	/// <summary>
	/// Reclassifies an identifier-like token as a keyword when its text, lowercased with invariant
	/// culture, is a key in keywordKinds; tokens that match nothing keep the kind they came with.
	/// </summary>
	public override void CheckLiteral(Token t)
	{
		// The table is built once and then reused; every later call only looks up.
		if (keywordKinds == null)
		{
			// The capacity of 227 equals the number of entries: kinds 10 to 86 and 88 to 236, plus
			// 250. Kind 87 is absent because NextToken gives it only along the "end-exec" path.
			keywordKinds = new Dictionary<string, int>(227)
			{
				{ StringResolver.Decode("", 57386), 10 },
				{ StringResolver.Decode("", 59105), 11 },
				{ StringResolver.Decode("", 60187), 12 },
				{ StringResolver.Decode("", 60600), 13 },
				{ StringResolver.Decode("", 58339), 14 },
				{ StringResolver.Decode("", 59983), 15 },
				{ StringResolver.Decode("", 58822), 16 },
				{ StringResolver.Decode("", 60232), 17 },
				{ StringResolver.Decode("", 60690), 18 },
				{ StringResolver.Decode("", 62657), 19 },
				{ StringResolver.Decode("", 57436), 20 },
				{ StringResolver.Decode("", 59816), 21 },
				{ StringResolver.Decode("", 61694), 22 },
				{ StringResolver.Decode("", 61298), 23 },
				{ StringResolver.Decode("", 57385), 24 },
				{ StringResolver.Decode("", 63525), 25 },
				{ StringResolver.Decode("", 57629), 26 },
				{ StringResolver.Decode("", 59405), 27 },
				{ StringResolver.Decode("", 60847), 28 },
				{ StringResolver.Decode("", 61874), 29 },
				{ StringResolver.Decode("", 58827), 30 },
				{ StringResolver.Decode("", 62941), 31 },
				{ StringResolver.Decode("", 59479), 32 },
				{ StringResolver.Decode("", 60486), 33 },
				{ StringResolver.Decode("", 58610), 34 },
				{ StringResolver.Decode("", 61780), 35 },
				{ StringResolver.Decode("", 60951), 36 },
				{ StringResolver.Decode("", 63696), 37 },
				{ StringResolver.Decode("", 61043), 38 },
				{ StringResolver.Decode("", 58829), 39 },
				{ StringResolver.Decode("", 61210), 40 },
				{ StringResolver.Decode("", 58291), 41 },
				{ StringResolver.Decode("", 59944), 42 },
				{ StringResolver.Decode("", 63183), 43 },
				{ StringResolver.Decode("", 59060), 44 },
				{ StringResolver.Decode("", 57480), 45 },
				{ StringResolver.Decode("", 58602), 46 },
				{ StringResolver.Decode("", 62972), 47 },
				{ StringResolver.Decode("", 61000), 48 },
				{ StringResolver.Decode("", 62351), 49 },
				{ StringResolver.Decode("", 59482), 50 },
				{ StringResolver.Decode("", 58552), 51 },
				{ StringResolver.Decode("", 59103), 52 },
				{ StringResolver.Decode("", 62763), 53 },
				{ StringResolver.Decode("", 61716), 54 },
				{ StringResolver.Decode("", 63575), 55 },
				{ StringResolver.Decode("", 57806), 56 },
				{ StringResolver.Decode("", 62243), 57 },
				{ StringResolver.Decode("", 59959), 58 },
				{ StringResolver.Decode("", 63682), 59 },
				{ StringResolver.Decode("", 61967), 60 },
				{ StringResolver.Decode("", 62209), 61 },
				{ StringResolver.Decode("", 63288), 62 },
				{ StringResolver.Decode("", 58473), 63 },
				{ StringResolver.Decode("", 59633), 64 },
				{ StringResolver.Decode("", 61944), 65 },
				{ StringResolver.Decode("", 60504), 66 },
				{ StringResolver.Decode("", 59210), 67 },
				{ StringResolver.Decode("", 60001), 68 },
				{ StringResolver.Decode("", 58426), 69 },
				{ StringResolver.Decode("", 59098), 70 },
				{ StringResolver.Decode("", 59775), 71 },
				{ StringResolver.Decode("", 60822), 72 },
				{ StringResolver.Decode("", 63710), 73 },
				{ StringResolver.Decode("", 61732), 74 },
				{ StringResolver.Decode("", 58074), 75 },
				{ StringResolver.Decode("", 57860), 76 },
				{ StringResolver.Decode("", 61008), 77 },
				{ StringResolver.Decode("", 60805), 78 },
				{ StringResolver.Decode("", 63637), 79 },
				{ StringResolver.Decode("", 58376), 80 },
				{ StringResolver.Decode("", 61568), 81 },
				{ StringResolver.Decode("", 59466), 82 },
				{ StringResolver.Decode("", 60746), 83 },
				{ StringResolver.Decode("", 60307), 84 },
				{ StringResolver.Decode("", 61133), 85 },
				{ StringResolver.Decode("", 58974), 86 },
				{ StringResolver.Decode("", 62110), 88 },
				{ StringResolver.Decode("", 63701), 89 },
				{ StringResolver.Decode("", 60024), 90 },
				{ StringResolver.Decode("", 62599), 91 },
				{ StringResolver.Decode("", 63522), 92 },
				{ StringResolver.Decode("", 58494), 93 },
				{ StringResolver.Decode("", 58315), 94 },
				{ StringResolver.Decode("", 60723), 95 },
				{ StringResolver.Decode("", 63607), 96 },
				{ StringResolver.Decode("", 57720), 97 },
				{ StringResolver.Decode("", 62111), 98 },
				{ StringResolver.Decode("", 58944), 99 },
				{ StringResolver.Decode("", 59707), 100 },
				{ StringResolver.Decode("", 59857), 101 },
				{ StringResolver.Decode("", 57452), 102 },
				{ StringResolver.Decode("", 63658), 103 },
				{ StringResolver.Decode("", 60893), 104 },
				{ StringResolver.Decode("", 60101), 105 },
				{ StringResolver.Decode("", 63590), 106 },
				{ StringResolver.Decode("", 61646), 107 },
				{ StringResolver.Decode("", 59012), 108 },
				{ StringResolver.Decode("", 62098), 109 },
				{ StringResolver.Decode("", 62571), 110 },
				{ StringResolver.Decode("", 61867), 111 },
				{ StringResolver.Decode("", 62513), 112 },
				{ StringResolver.Decode("", 62350), 113 },
				{ StringResolver.Decode("", 57754), 114 },
				{ StringResolver.Decode("", 60207), 115 },
				{ StringResolver.Decode("", 57655), 116 },
				{ StringResolver.Decode("", 58521), 117 },
				{ StringResolver.Decode("", 61962), 118 },
				{ StringResolver.Decode("", 62917), 119 },
				{ StringResolver.Decode("", 63686), 120 },
				{ StringResolver.Decode("", 62001), 121 },
				{ StringResolver.Decode("", 59050), 122 },
				{ StringResolver.Decode("", 59157), 123 },
				{ StringResolver.Decode("", 58899), 124 },
				{ StringResolver.Decode("", 59142), 125 },
				{ StringResolver.Decode("", 62389), 126 },
				{ StringResolver.Decode("", 59038), 127 },
				{ StringResolver.Decode("", 60676), 128 },
				{ StringResolver.Decode("", 62391), 129 },
				{ StringResolver.Decode("", 58626), 130 },
				{ StringResolver.Decode("", 59648), 131 },
				{ StringResolver.Decode("", 63639), 132 },
				{ StringResolver.Decode("", 61857), 133 },
				{ StringResolver.Decode("", 58151), 134 },
				{ StringResolver.Decode("", 62462), 135 },
				{ StringResolver.Decode("", 61618), 136 },
				{ StringResolver.Decode("", 59525), 137 },
				{ StringResolver.Decode("", 59769), 138 },
				{ StringResolver.Decode("", 57662), 139 },
				{ StringResolver.Decode("", 58098), 140 },
				{ StringResolver.Decode("", 58962), 141 },
				{ StringResolver.Decode("", 57665), 142 },
				{ StringResolver.Decode("", 61688), 143 },
				{ StringResolver.Decode("", 58632), 144 },
				{ StringResolver.Decode("", 58590), 145 },
				{ StringResolver.Decode("", 62414), 146 },
				{ StringResolver.Decode("", 62599), 147 },
				{ StringResolver.Decode("", 62029), 148 },
				{ StringResolver.Decode("", 59014), 149 },
				{ StringResolver.Decode("", 57497), 150 },
				{ StringResolver.Decode("", 58143), 151 },
				{ StringResolver.Decode("", 59536), 152 },
				{ StringResolver.Decode("", 60101), 153 },
				{ StringResolver.Decode("", 63434), 154 },
				{ StringResolver.Decode("", 63324), 155 },
				{ StringResolver.Decode("", 63475), 156 },
				{ StringResolver.Decode("", 62073), 157 },
				{ StringResolver.Decode("", 62832), 158 },
				{ StringResolver.Decode("", 63381), 159 },
				{ StringResolver.Decode("", 60013), 160 },
				{ StringResolver.Decode("", 59774), 161 },
				{ StringResolver.Decode("", 62245), 162 },
				{ StringResolver.Decode("", 59259), 163 },
				{ StringResolver.Decode("", 60937), 164 },
				{ StringResolver.Decode("", 57434), 165 },
				{ StringResolver.Decode("", 57578), 166 },
				{ StringResolver.Decode("", 59082), 167 },
				{ StringResolver.Decode("", 63133), 168 },
				{ StringResolver.Decode("", 59108), 169 },
				{ StringResolver.Decode("", 61041), 170 },
				{ StringResolver.Decode("", 62968), 171 },
				{ StringResolver.Decode("", 60639), 172 },
				{ StringResolver.Decode("", 58193), 173 },
				{ StringResolver.Decode("", 59268), 174 },
				{ StringResolver.Decode("", 59540), 175 },
				{ StringResolver.Decode("", 62940), 176 },
				{ StringResolver.Decode("", 59801), 177 },
				{ StringResolver.Decode("", 59643), 178 },
				{ StringResolver.Decode("", 61301), 179 },
				{ StringResolver.Decode("", 63466), 180 },
				{ StringResolver.Decode("", 57471), 181 },
				{ StringResolver.Decode("", 61519), 182 },
				{ StringResolver.Decode("", 62484), 183 },
				{ StringResolver.Decode("", 62427), 184 },
				{ StringResolver.Decode("", 62757), 185 },
				{ StringResolver.Decode("", 63528), 186 },
				{ StringResolver.Decode("", 61663), 187 },
				{ StringResolver.Decode("", 61767), 188 },
				{ StringResolver.Decode("", 63189), 189 },
				{ StringResolver.Decode("", 61093), 190 },
				{ StringResolver.Decode("", 57459), 191 },
				{ StringResolver.Decode("", 59125), 192 },
				{ StringResolver.Decode("", 59844), 193 },
				{ StringResolver.Decode("", 62450), 194 },
				{ StringResolver.Decode("", 62683), 195 },
				{ StringResolver.Decode("", 57948), 196 },
				{ StringResolver.Decode("", 63090), 197 },
				{ StringResolver.Decode("", 62010), 198 },
				{ StringResolver.Decode("", 60068), 199 },
				{ StringResolver.Decode("", 59224), 200 },
				{ StringResolver.Decode("", 63519), 201 },
				{ StringResolver.Decode("", 62793), 202 },
				{ StringResolver.Decode("", 57647), 203 },
				{ StringResolver.Decode("", 59664), 204 },
				{ StringResolver.Decode("", 62864), 205 },
				{ StringResolver.Decode("", 63199), 206 },
				{ StringResolver.Decode("", 63186), 207 },
				{ StringResolver.Decode("", 58003), 208 },
				{ StringResolver.Decode("", 63046), 209 },
				{ StringResolver.Decode("", 61205), 210 },
				{ StringResolver.Decode("", 57942), 211 },
				{ StringResolver.Decode("", 61762), 212 },
				{ StringResolver.Decode("", 62324), 213 },
				{ StringResolver.Decode("", 60637), 214 },
				{ StringResolver.Decode("", 59916), 215 },
				{ StringResolver.Decode("", 61802), 216 },
				{ StringResolver.Decode("", 62913), 217 },
				{ StringResolver.Decode("", 62104), 218 },
				{ StringResolver.Decode("", 58186), 219 },
				{ StringResolver.Decode("", 62077), 220 },
				{ StringResolver.Decode("", 62869), 221 },
				{ StringResolver.Decode("", 57539), 222 },
				{ StringResolver.Decode("", 60736), 223 },
				{ StringResolver.Decode("", 61042), 224 },
				{ StringResolver.Decode("", 62824), 225 },
				{ StringResolver.Decode("", 60001), 226 },
				{ StringResolver.Decode("", 58374), 227 },
				{ StringResolver.Decode("", 59179), 228 },
				{ StringResolver.Decode("", 60443), 229 },
				{ StringResolver.Decode("", 57467), 230 },
				{ StringResolver.Decode("", 62706), 231 },
				{ StringResolver.Decode("", 60847), 232 },
				{ StringResolver.Decode("", 62245), 233 },
				{ StringResolver.Decode("", 63003), 234 },
				{ StringResolver.Decode("", 62550), 235 },
				{ StringResolver.Decode("", 62049), 236 },
				{ StringResolver.Decode("", 60916), 250 },
			};
		}

		int kind;
		// The lookup lowercases only the token text, so a stored key can match only if it equals
		// the lowercased form; "SELECT" and "select" find the same entry.
		if (keywordKinds.TryGetValue(t.val.ToLowerInvariant(), out kind))
		{
			// Only the kind changes; t.val keeps the original spelling.
			t.kind = kind;
		}
	}

	/// <summary>
	/// Holds the same decoded keys in the same order as keywordKinds but stops before the one
	/// mapped to 250, so it has 226 entries; GetKeywords returns this array itself, not a copy.
	/// </summary>
	private static string[] keywordsArray = new string[]
	{
		StringResolver.Decode("", 57386),
		StringResolver.Decode("", 59105),
		StringResolver.Decode("", 60187),
		StringResolver.Decode("", 60600),
		StringResolver.Decode("", 58339),
		StringResolver.Decode("", 59983),
		StringResolver.Decode("", 58822),
		StringResolver.Decode("", 60232),
		StringResolver.Decode("", 60690),
		StringResolver.Decode("", 62657),
		StringResolver.Decode("", 57436),
		StringResolver.Decode("", 59816),
		StringResolver.Decode("", 61694),
		StringResolver.Decode("", 61298),
		StringResolver.Decode("", 57385),
		StringResolver.Decode("", 63525),
		StringResolver.Decode("", 57629),
		StringResolver.Decode("", 59405),
		StringResolver.Decode("", 60847),
		StringResolver.Decode("", 61874),
		StringResolver.Decode("", 58827),
		StringResolver.Decode("", 62941),
		StringResolver.Decode("", 59479),
		StringResolver.Decode("", 60486),
		StringResolver.Decode("", 58610),
		StringResolver.Decode("", 61780),
		StringResolver.Decode("", 60951),
		StringResolver.Decode("", 63696),
		StringResolver.Decode("", 61043),
		StringResolver.Decode("", 58829),
		StringResolver.Decode("", 61210),
		StringResolver.Decode("", 58291),
		StringResolver.Decode("", 59944),
		StringResolver.Decode("", 63183),
		StringResolver.Decode("", 59060),
		StringResolver.Decode("", 57480),
		StringResolver.Decode("", 58602),
		StringResolver.Decode("", 62972),
		StringResolver.Decode("", 61000),
		StringResolver.Decode("", 62351),
		StringResolver.Decode("", 59482),
		StringResolver.Decode("", 58552),
		StringResolver.Decode("", 59103),
		StringResolver.Decode("", 62763),
		StringResolver.Decode("", 61716),
		StringResolver.Decode("", 63575),
		StringResolver.Decode("", 57806),
		StringResolver.Decode("", 62243),
		StringResolver.Decode("", 59959),
		StringResolver.Decode("", 63682),
		StringResolver.Decode("", 61967),
		StringResolver.Decode("", 62209),
		StringResolver.Decode("", 63288),
		StringResolver.Decode("", 58473),
		StringResolver.Decode("", 59633),
		StringResolver.Decode("", 61944),
		StringResolver.Decode("", 60504),
		StringResolver.Decode("", 59210),
		StringResolver.Decode("", 60001),
		StringResolver.Decode("", 58426),
		StringResolver.Decode("", 59098),
		StringResolver.Decode("", 59775),
		StringResolver.Decode("", 60822),
		StringResolver.Decode("", 63710),
		StringResolver.Decode("", 61732),
		StringResolver.Decode("", 58074),
		StringResolver.Decode("", 57860),
		StringResolver.Decode("", 61008),
		StringResolver.Decode("", 60805),
		StringResolver.Decode("", 63637),
		StringResolver.Decode("", 58376),
		StringResolver.Decode("", 61568),
		StringResolver.Decode("", 59466),
		StringResolver.Decode("", 60746),
		StringResolver.Decode("", 60307),
		StringResolver.Decode("", 61133),
		StringResolver.Decode("", 58974),
		StringResolver.Decode("", 62110),
		StringResolver.Decode("", 63701),
		StringResolver.Decode("", 60024),
		StringResolver.Decode("", 62599),
		StringResolver.Decode("", 63522),
		StringResolver.Decode("", 58494),
		StringResolver.Decode("", 58315),
		StringResolver.Decode("", 60723),
		StringResolver.Decode("", 63607),
		StringResolver.Decode("", 57720),
		StringResolver.Decode("", 62111),
		StringResolver.Decode("", 58944),
		StringResolver.Decode("", 59707),
		StringResolver.Decode("", 59857),
		StringResolver.Decode("", 57452),
		StringResolver.Decode("", 63658),
		StringResolver.Decode("", 60893),
		StringResolver.Decode("", 60101),
		StringResolver.Decode("", 63590),
		StringResolver.Decode("", 61646),
		StringResolver.Decode("", 59012),
		StringResolver.Decode("", 62098),
		StringResolver.Decode("", 62571),
		StringResolver.Decode("", 61867),
		StringResolver.Decode("", 62513),
		StringResolver.Decode("", 62350),
		StringResolver.Decode("", 57754),
		StringResolver.Decode("", 60207),
		StringResolver.Decode("", 57655),
		StringResolver.Decode("", 58521),
		StringResolver.Decode("", 61962),
		StringResolver.Decode("", 62917),
		StringResolver.Decode("", 63686),
		StringResolver.Decode("", 62001),
		StringResolver.Decode("", 59050),
		StringResolver.Decode("", 59157),
		StringResolver.Decode("", 58899),
		StringResolver.Decode("", 59142),
		StringResolver.Decode("", 62389),
		StringResolver.Decode("", 59038),
		StringResolver.Decode("", 60676),
		StringResolver.Decode("", 62391),
		StringResolver.Decode("", 58626),
		StringResolver.Decode("", 59648),
		StringResolver.Decode("", 63639),
		StringResolver.Decode("", 61857),
		StringResolver.Decode("", 58151),
		StringResolver.Decode("", 62462),
		StringResolver.Decode("", 61618),
		StringResolver.Decode("", 59525),
		StringResolver.Decode("", 59769),
		StringResolver.Decode("", 57662),
		StringResolver.Decode("", 58098),
		StringResolver.Decode("", 58962),
		StringResolver.Decode("", 57665),
		StringResolver.Decode("", 61688),
		StringResolver.Decode("", 58632),
		StringResolver.Decode("", 58590),
		StringResolver.Decode("", 62414),
		StringResolver.Decode("", 62599),
		StringResolver.Decode("", 62029),
		StringResolver.Decode("", 59014),
		StringResolver.Decode("", 57497),
		StringResolver.Decode("", 58143),
		StringResolver.Decode("", 59536),
		StringResolver.Decode("", 60101),
		StringResolver.Decode("", 63434),
		StringResolver.Decode("", 63324),
		StringResolver.Decode("", 63475),
		StringResolver.Decode("", 62073),
		StringResolver.Decode("", 62832),
		StringResolver.Decode("", 63381),
		StringResolver.Decode("", 60013),
		StringResolver.Decode("", 59774),
		StringResolver.Decode("", 62245),
		StringResolver.Decode("", 59259),
		StringResolver.Decode("", 60937),
		StringResolver.Decode("", 57434),
		StringResolver.Decode("", 57578),
		StringResolver.Decode("", 59082),
		StringResolver.Decode("", 63133),
		StringResolver.Decode("", 59108),
		StringResolver.Decode("", 61041),
		StringResolver.Decode("", 62968),
		StringResolver.Decode("", 60639),
		StringResolver.Decode("", 58193),
		StringResolver.Decode("", 59268),
		StringResolver.Decode("", 59540),
		StringResolver.Decode("", 62940),
		StringResolver.Decode("", 59801),
		StringResolver.Decode("", 59643),
		StringResolver.Decode("", 61301),
		StringResolver.Decode("", 63466),
		StringResolver.Decode("", 57471),
		StringResolver.Decode("", 61519),
		StringResolver.Decode("", 62484),
		StringResolver.Decode("", 62427),
		StringResolver.Decode("", 62757),
		StringResolver.Decode("", 63528),
		StringResolver.Decode("", 61663),
		StringResolver.Decode("", 61767),
		StringResolver.Decode("", 63189),
		StringResolver.Decode("", 61093),
		StringResolver.Decode("", 57459),
		StringResolver.Decode("", 59125),
		StringResolver.Decode("", 59844),
		StringResolver.Decode("", 62450),
		StringResolver.Decode("", 62683),
		StringResolver.Decode("", 57948),
		StringResolver.Decode("", 63090),
		StringResolver.Decode("", 62010),
		StringResolver.Decode("", 60068),
		StringResolver.Decode("", 59224),
		StringResolver.Decode("", 63519),
		StringResolver.Decode("", 62793),
		StringResolver.Decode("", 57647),
		StringResolver.Decode("", 59664),
		StringResolver.Decode("", 62864),
		StringResolver.Decode("", 63199),
		StringResolver.Decode("", 63186),
		StringResolver.Decode("", 58003),
		StringResolver.Decode("", 63046),
		StringResolver.Decode("", 61205),
		StringResolver.Decode("", 57942),
		StringResolver.Decode("", 61762),
		StringResolver.Decode("", 62324),
		StringResolver.Decode("", 60637),
		StringResolver.Decode("", 59916),
		StringResolver.Decode("", 61802),
		StringResolver.Decode("", 62913),
		StringResolver.Decode("", 62104),
		StringResolver.Decode("", 58186),
		StringResolver.Decode("", 62077),
		StringResolver.Decode("", 62869),
		StringResolver.Decode("", 57539),
		StringResolver.Decode("", 60736),
		StringResolver.Decode("", 61042),
		StringResolver.Decode("", 62824),
		StringResolver.Decode("", 60001),
		StringResolver.Decode("", 58374),
		StringResolver.Decode("", 59179),
		StringResolver.Decode("", 60443),
		StringResolver.Decode("", 57467),
		StringResolver.Decode("", 62706),
		StringResolver.Decode("", 60847),
		StringResolver.Decode("", 62245),
		StringResolver.Decode("", 63003),
		StringResolver.Decode("", 62550),
		StringResolver.Decode("", 62049),
	};

	/// <summary>
	/// Keywords array
	/// </summary>
	/// <returns></returns>
	public override String[] GetKeywords() { return keywordsArray; }

	/// <summary>
	/// Returns the next token from the current character. Ignored characters and comments come
	/// first, then the first character picks a state from start, and the switch consumes characters
	/// until a state can go no further. Identifier states return early after CheckLiteral; all
	/// other paths fall through to set t.val from the consumed text. On failure the token has kind
	/// 261 and holds the characters read so far, and the next call resumes right after them.
	/// </summary>
	public override Token NextToken()
	{
		// eat spaces
		if (ch != -1 && AllowSpaces)
		{
			// Skipping stops at end of input (-1) or at the first character outside ignore, so
			// leading spaces never reach the token text or its position.
			while (ch != -1 && ignore[ch])
			{
				NextCh();
			}
		}

		// A comment is returned as its own token, marked by comment = true, before any other
		// scanning; when no comment follows, each reader rewinds and scanning goes on from the
		// same character.
		if (AllowComments)
		{
			Token CommentToken = null;
			// ScanLineComment returns null both when the second '-' is missing and when input ends
			// before a line break, so a null result falls through to the '/' check and then to the
			// state machine.
			if (ch == '-') CommentToken = ScanLineComment();
			if (CommentToken != null) return CommentToken;

			if (ch == '/') CommentToken = ScanBlockComment();
			if (CommentToken != null) return CommentToken;
		}

		// sb collects every consumed character; its content becomes t.val, so error tokens also
		// carry the text they consumed.
		StringBuilder sb = new StringBuilder();
		Token t = new Token();
		// The position is recorded before the first character is consumed; col is 1-based, e.g.
		// pos 10 with lineStart 7 gives column 4.
		t.pos.pos = pos; t.pos.col = pos - lineStart + 1; t.pos.line = line;
		int action;
		// -1 marks end of input; otherwise start[ch] gives the first state, or DefaultState 18
		// when ch has no entry.
		if (ch == Helpers.EOF) action = -1; else action = (int)start[ch];
		// The first character is appended and consumed on every path, including error and end of
		// input, so each call moves forward at least one character.
		sb.Append(valCh);
		NextCh();
		if (action == -1)
		{
			t.kind = Helpers.eofSym;
		}
		else if (action == 0)
		{
			// A first character mapped to 0 gives an error token holding just that character.
			t.kind = 261; // errSym
		}
		else
		{
			// Every case follows one pattern: if the current character fits a branch it is
			// appended, NextCh advances, and goto jumps to the next state; when nothing fits, the
			// case sets the kind reached so far and breaks.
			switch (action) {
				// Fraction after a leading '.', entered from state 67, e.g. ".5e+3": '.' to 67,
				// '5' to 1, 'e' to 2, '+' to 3, '3' to 4, kind 2.
				case 1: 
					for (;;) {
						if (ch < '0' || ch > '9') break;
						sb.Append(valCh); NextCh();
					}
					// Only lowercase 'e' starts an exponent; ".5E3" ends as ".5" with kind 2, and
					// "E3" follows as an identifier.
					if (ch == 'e') {
						sb.Append(valCh); NextCh();
						goto case 2;
					}
					t.kind = 2; break;
				// An exponent needs a digit, or a sign and then a digit; ".5e" followed by a space
				// becomes an error token ".5e".
				case 2: 
					if (ch >= '0' && ch <= '9') {
						sb.Append(valCh); NextCh();
						goto case 4;
					}
					if (ch == '+' || ch == '-') {
						sb.Append(valCh); NextCh();
						goto case 3;
					}
					t.kind = 261; break; // errSym
				// After an exponent sign a digit is required; ".5e-" alone is an error.
				case 3: 
					if (ch >= '0' && ch <= '9') {
						sb.Append(valCh); NextCh();
						goto case 4;
					}
					t.kind = 261; break; // errSym
				// Exponent digits; the number ends at the first non-digit.
				case 4: 
					for (;;) {
						if (ch < '0' || ch > '9') break;
						sb.Append(valCh); NextCh();
					}
					t.kind = 2; break;
				// Exponent directly after integer digits, from states 33 and 34, e.g. "7e2": '7'
				// to 33, 'e' to 5, '2' to 7, kind 2.
				case 5: 
					if (ch >= '0' && ch <= '9') {
						sb.Append(valCh); NextCh();
						goto case 7;
					}
					if (ch == '+' || ch == '-') {
						sb.Append(valCh); NextCh();
						goto case 6;
					}
					t.kind = 261; break; // errSym
				case 6: 
					if (ch >= '0' && ch <= '9') {
						sb.Append(valCh); NextCh();
						goto case 7;
					}
					t.kind = 261; break; // errSym
				// Trailing exponent digits of an integer with exponent; the result is kind 2, the
				// same kind as a decimal fraction.
				case 7: 
					for (;;) {
						if (ch < '0' || ch > '9') break;
						sb.Append(valCh); NextCh();
					}
					t.kind = 2; break;
				// State after '{'. At most one tab, LF, CR or space may follow here; a second
				// whitespace character leads to an error.
				case 8: 
					if (ch == 9 || ch == 10 || ch == 13 || ch == 32) {
						sb.Append(valCh); NextCh();
						goto case 9;
					}
					// 't' goes to state 36, which also allows a following 's'.
					if (ch == 't') {
						sb.Append(valCh); NextCh();
						goto case 36;
					}
					// 'd' goes to state 10, which allows whitespace, 'n' or the opening quote.
					if (ch == 'd') {
						sb.Append(valCh); NextCh();
						goto case 10;
					}
					t.kind = 261; break; // errSym
				// After the one whitespace character, only 't' or 'd' may follow.
				case 9: 
					if (ch == 't') {
						sb.Append(valCh); NextCh();
						goto case 36;
					}
					if (ch == 'd') {
						sb.Append(valCh); NextCh();
						goto case 10;
					}
					t.kind = 261; break; // errSym
				// After "{d" or "{ts": one whitespace character, the opening quote, or 'n' before
				// the quote.
				case 10: 
					if (ch == 9 || ch == 10 || ch == 13 || ch == 32) {
						sb.Append(valCh); NextCh();
						goto case 11;
					}
					if (ch == '\'') {
						sb.Append(valCh); NextCh();
						goto case 13;
					}
					// The 'n' must be followed directly by the quote; state 12 accepts nothing
					// else.
					if (ch == 'n') {
						sb.Append(valCh); NextCh();
						goto case 12;
					}
					t.kind = 261; break; // errSym
				// After the single whitespace, no further whitespace is accepted, only the quote
				// or 'n'.
				case 11: 
					if (ch == '\'') {
						sb.Append(valCh); NextCh();
						goto case 13;
					}
					if (ch == 'n') {
						sb.Append(valCh); NextCh();
						goto case 12;
					}
					t.kind = 261; break; // errSym
				// Only the opening quote may follow 'n'.
				case 12: 
					if (ch == '\'') {
						sb.Append(valCh); NextCh();
						goto case 13;
					}
					t.kind = 261; break; // errSym
				// Quoted body: everything up to the next quote, including line breaks, is taken as
				// it is.
				case 13: 
					for (;;) {
						if (ch == '\'' || ch == Helpers.EOF) break;
						sb.Append(valCh); NextCh();
					}
					if (ch == '\'') 
					{
						sb.Append(valCh); NextCh();
						goto case 14; 
					}
					// Input ending inside the quoted body gives an error token holding all that
					// was read.
					t.kind = 261; break; // errSym
				// After a closing quote: one whitespace then '}', a direct '}', or a second quote,
				// which counts as a doubled quote and reopens the body, e.g. "{d 'a''b'}".
				case 14: 
					if (ch == 9 || ch == 10 || ch == 13 || ch == 32) {
						sb.Append(valCh); NextCh();
						goto case 15;
					}
					if (ch == '}') {
						sb.Append(valCh); NextCh();
						goto case 17;
					}
					// The doubled quote is kept in the text as two characters; nothing is
					// unescaped.
					if (ch == '\'') {
						sb.Append(valCh); NextCh();
						goto case 16;
					}
					t.kind = 261; break; // errSym
				// After the one whitespace, '}' must follow at once.
				case 15: 
					if (ch == '}') {
						sb.Append(valCh); NextCh();
						goto case 17;
					}
					t.kind = 261; break; // errSym
				// Body after a doubled quote; it returns to state 14 at the next quote, so any
				// number of doubled quotes is handled.
				case 16: 
					for (;;) {
						if (ch == '\'' || ch == Helpers.EOF) break;
						sb.Append(valCh); NextCh();
					}
					if (ch == '\'') 
					{
						sb.Append(valCh); NextCh();
						goto case 14; 
					}
					t.kind = 261; break; // errSym
				// Reached only after '}', so a kind-3 token always spans from '{' through '}',
				// e.g. "{d 'x'}": 8, 10, 11, 13, 14, 17.
				case 17: 
					t.kind = 3; break;
				// Identifier loop, reached from the default start state and from states 35, 38 and
				// 41 when a name goes on past "e", "en" or "end".
				case 18: {
				//-- identifier scanning part
					for (;;) {
						// Accepted in a name: code 0, '$', digits, uppercase and lowercase ASCII
						// letters, '_', and every code from 126 up; end of input (-1) fails every
						// test and ends the loop.
						if (!(ch == 0 || ch == 36 || (((ch >= 48 && ch <= 57) || (ch >= 65 && ch <= 90) || (ch == 95) || (ch >= 97 && ch <= 122) || ch >= 126)))) break;
						sb.Append(valCh); NextCh();
					}
					t.kind = 4;
					// t.val is set here and the method returns, skipping the shared assignment at
					// its end, so CheckLiteral sees the final text.
					t.val = sb.ToString();
					CheckLiteral(t);
					return t;
				}
				// Double-quoted run; the text keeps its quotes. End of input before the closing
				// quote gives an error token.
				case 19: 
					for (;;) {
						if (ch == '\"' || ch == Helpers.EOF) break;
						sb.Append(valCh); NextCh();
					}
					if (ch == '\"') {
						sb.Append(valCh); NextCh();
						goto case 20;
					}
					t.kind = 261; break; // errSym
				// A quote right after the closing quote is a doubled quote that continues the run;
				// any other character ends it as kind 5, e.g. "a""b" is a single token.
				case 20: 
					if (ch == '\"') {
						sb.Append(valCh); NextCh();
						goto case 21;
					}
					t.kind = 5; break;
				// Body after a doubled quote, back to state 20 at the next quote.
				case 21: 
					for (;;) {
						if (ch == '\"' || ch == Helpers.EOF) break;
						sb.Append(valCh); NextCh();
					}
					if (ch == '\"') {
						sb.Append(valCh); NextCh();
						goto case 20;
					}
					t.kind = 261; break; // errSym
				// Hexadecimal after "0x": only digits and lowercase a to f are accepted, so "0xFF"
				// gives an error token "0x" followed by an identifier "FF".
				case 22: 
					if ((ch >= 48 && ch <= 57) || (ch >= 97 && ch <= 102)) {
						sb.Append(valCh); NextCh();
						goto case 23;
					}
					t.kind = 261; break; // errSym
				// Further hexadecimal digits, ending as kind 6.
				case 23: 
					for (;;) {
						if (!((ch >= 48 && ch <= 57) || (ch >= 97 && ch <= 102))) break;
						sb.Append(valCh); NextCh();
					}
					t.kind = 6; break;
				// Single-quoted run, built like the double-quoted one in states 19 to 21;
				// unterminated input gives an error.
				case 24: 
					for (;;) {
						if (ch == '\'' || ch == Helpers.EOF) break;
						sb.Append(valCh); NextCh();
					}
					if (ch == '\'') {
						sb.Append(valCh); NextCh();
						goto case 25;
					}
					t.kind = 261; break; // errSym
				// A second quote right after the closing one continues the run; otherwise kind 7,
				// e.g. 'it''s' is a single token.
				case 25: 
					if (ch == '\'') {
						sb.Append(valCh); NextCh();
						goto case 26;
					}
					t.kind = 7; break;
				// Body after a doubled single quote, back to state 25 at the next quote.
				case 26: 
					for (;;) {
						if (ch == '\'' || ch == Helpers.EOF) break;
						sb.Append(valCh); NextCh();
					}
					if (ch == '\'') {
						sb.Append(valCh); NextCh();
						goto case 25;
					}
					t.kind = 261; break; // errSym
				// ',' is kind 9.
				case 27: 
					t.kind = 9; break;
				// States 28 to 32 read "exec" after "end-"; any other character gives an error
				// token with what was read, e.g. "end-1" yields "end-" as an error and then "1".
				case 28: 
					if (ch == 'e') {
						sb.Append(valCh); NextCh();
						goto case 29;
					}
					t.kind = 261; break; // errSym
				case 29: 
					if (ch == 'x') {
						sb.Append(valCh); NextCh();
						goto case 30;
					}
					t.kind = 261; break; // errSym
				case 30: 
					if (ch == 'e') {
						sb.Append(valCh); NextCh();
						goto case 31;
					}
					t.kind = 261; break; // errSym
				case 31: 
					if (ch == 'c') {
						sb.Append(valCh); NextCh();
						goto case 32;
					}
					t.kind = 261; break; // errSym
				// Lowercase "end-exec" as one token with kind 87, a kind keywordKinds never
				// assigns.
				case 32: 
					t.kind = 87; break;
				// Integer digits from '1' to '9'; '.' leads to a fraction, 'e' to an exponent,
				// anything else ends as kind 1.
				case 33: 
					for (;;) {
						if (ch < '0' || ch > '9') break;
						sb.Append(valCh); NextCh();
					}
					if (ch == '.') {
						sb.Append(valCh); NextCh();
						goto case 37;
					}
					if (ch == 'e') {
						sb.Append(valCh); NextCh();
						goto case 5;
					}
					// E.g. "42" is kind 1, and "1E5" ends here as "1" because only lowercase 'e'
					// is checked.
					t.kind = 1; break;
				// After a leading '0': further digits continue as a plain integer (so "007" is
				// kind 1), and '.', 'e' or 'x' branch as in state 33, plus hexadecimal.
				case 34: 
					if (ch >= '0' && ch <= '9') {
						sb.Append(valCh); NextCh();
						goto case 33;
					}
					if (ch == '.') {
						sb.Append(valCh); NextCh();
						goto case 37;
					}
					if (ch == 'e') {
						sb.Append(valCh); NextCh();
						goto case 5;
					}
					if (ch == 'x') {
						sb.Append(valCh); NextCh();
						goto case 22;
					}
					t.kind = 1; break;
				// After a starting 'e': any name character except 'n' continues a plain
				// identifier, 'n' advances toward "end-exec", and anything else ends the name "e".
				case 35: 
					if ((ch == 0 || ch == 36 || (ch >= 48 && ch <= 57) || (ch >= 65 && ch <= 90) || (ch == 95) || (ch >= 97 && ch <= 109) || (ch >= 111 && ch <= 122) || ch >= 126)) {
						sb.Append(valCh); NextCh();
						goto case 18;
					}
					if (ch == 'n') {
						sb.Append(valCh); NextCh();
						goto case 38;
					}
					//-- identifier scanning part
					t.kind = 4;
					// The one-letter name "e" also goes through keyword lookup.
					t.val = sb.ToString();
					CheckLiteral(t);
					return t;
				// After "{t": whitespace, 's' for "{ts", the quote, or 'n'; here whitespace leads
				// to state 11, so no 's' may follow it.
				case 36: 
					if (ch == 9 || ch == 10 || ch == 13 || ch == 32) {
						sb.Append(valCh); NextCh();
						goto case 11;
					}
					if (ch == 's') {
						sb.Append(valCh); NextCh();
						goto case 10;
					}
					if (ch == '\'') {
						sb.Append(valCh); NextCh();
						goto case 13;
					}
					if (ch == 'n') {
						sb.Append(valCh); NextCh();
						goto case 12;
					}
					t.kind = 261; break; // errSym
				// After "digits.": more digits, an exponent, or end as kind 2, so "3." alone is a
				// decimal number.
				case 37: 
					if (ch >= '0' && ch <= '9') {
						sb.Append(valCh); NextCh();
						goto case 39;
					}
					if (ch == 'e') {
						sb.Append(valCh); NextCh();
						goto case 40;
					}
					t.kind = 2; break;
				// After "en": name characters other than 'd' continue an identifier; 'd' leads to
				// state 41; anything else ends the name "en".
				case 38: 
					if ((ch == 0 || ch == 36 || (ch >= 48 && ch <= 57) || (ch >= 65 && ch <= 90) || (ch == 95) || (ch >= 97 && ch <= 99) || (ch >= 101 && ch <= 122) || ch >= 126)) {
						sb.Append(valCh); NextCh();
						goto case 18;
					}
					if (ch == 'd') {
						sb.Append(valCh); NextCh();
						goto case 41;
					}
					//-- identifier scanning part
					t.kind = 4;
					t.val = sb.ToString();
					CheckLiteral(t);
					return t;
				// Fraction digits after "digits."; 'e' then leads to an exponent, e.g. "3.25e-1"
				// runs 33, 37, 39, 42, 46, 45.
				case 39: 
					for (;;) {
						if (ch < '0' || ch > '9') break;
						sb.Append(valCh); NextCh();
					}
					if (ch == 'e') {
						sb.Append(valCh); NextCh();
						goto case 42;
					}
					t.kind = 2; break;
				// Exponent right after the point, e.g. "3.e5": 33, 37, 40, 43.
				case 40: 
					if (ch >= '0' && ch <= '9') {
						sb.Append(valCh); NextCh();
						goto case 43;
					}
					if (ch == '+' || ch == '-') {
						sb.Append(valCh); NextCh();
						goto case 44;
					}
					t.kind = 261; break; // errSym
				// After "end": a name character makes a longer identifier such as "ending"; '-'
				// tries "end-exec"; otherwise the name "end" goes to keyword lookup, so "end -"
				// with a space is two tokens.
				case 41: 
					if ((ch == 0 || ch == 36 || (ch >= 48 && ch <= 57) || (ch >= 65 && ch <= 90) || (ch == 95) || (ch >= 97 && ch <= 122) || ch >= 126)) {
						sb.Append(valCh); NextCh();
						goto case 18;
					}
					if (ch == '-') {
						sb.Append(valCh); NextCh();
						goto case 28;
					}
					//-- identifier scanning part
					t.kind = 4;
					t.val = sb.ToString();
					CheckLiteral(t);
					return t;
				// Exponent after fraction digits; a digit or a sign and a digit must follow.
				case 42: 
					if (ch >= '0' && ch <= '9') {
						sb.Append(valCh); NextCh();
						goto case 45;
					}
					if (ch == '+' || ch == '-') {
						sb.Append(valCh); NextCh();
						goto case 46;
					}
					t.kind = 261; break; // errSym
				// Exponent digits following state 40 or 44.
				case 43: 
					for (;;) {
						if (ch < '0' || ch > '9') break;
						sb.Append(valCh); NextCh();
					}
					t.kind = 2; break;
				// A digit must follow the exponent sign.
				case 44: 
					if (ch >= '0' && ch <= '9') {
						sb.Append(valCh); NextCh();
						goto case 43;
					}
					t.kind = 261; break; // errSym
				// Exponent digits following state 42 or 46.
				case 45: 
					for (;;) {
						if (ch < '0' || ch > '9') break;
						sb.Append(valCh); NextCh();
					}
					t.kind = 2; break;
				// A digit must follow the exponent sign.
				case 46: 
					if (ch >= '0' && ch <= '9') {
						sb.Append(valCh); NextCh();
						goto case 45;
					}
					t.kind = 261; break; // errSym
				// States 47 to 66 are complete tokens that only set a kind; the ones reached from
				// start are single characters, and the others are second characters consumed by
				// states 55, 67, 68, 69 and 70.
				case 47: 
					t.kind = 239; break;
				case 48: 
					t.kind = 240; break;
				case 49: 
					t.kind = 241; break;
				case 50: 
					t.kind = 242; break;
				case 51: 
					t.kind = 243; break;
				case 52: 
					t.kind = 244; break;
				case 53: 
					t.kind = 245; break;
				case 54: 
					t.kind = 246; break;
				// Only "||" is accepted; a lone '|' is an error token.
				case 55: 
					if (ch == '|') {
						sb.Append(valCh); NextCh();
						goto case 56;
					}
					t.kind = 261; break; // errSym
				// "||" is kind 247.
				case 56: 
					t.kind = 247; break;
				case 57: 
					t.kind = 248; break;
				case 58: 
					t.kind = 249; break;
				case 59: 
					t.kind = 251; break;
				case 60: 
					t.kind = 252; break;
				case 61: 
					t.kind = 253; break;
				case 62: 
					t.kind = 254; break;
				case 63: 
					t.kind = 255; break;
				case 64: 
					t.kind = 256; break;
				case 65: 
					t.kind = 258; break;
				case 66: 
					t.kind = 259; break;
				// A digit after '.' makes a number such as ".5", so ".5" is never split into '.'
				// and "5".
				case 67: 
					if (ch >= '0' && ch <= '9') {
						sb.Append(valCh); NextCh();
						goto case 1;
					}
					// ".*" becomes kind 244 via state 52.
					if (ch == '*') {
						sb.Append(valCh); NextCh();
						goto case 52;
					}
					// A lone '.' is kind 8, e.g. the dot in "a.b".
					t.kind = 8; break;
				// "<>" gives kind 253, "<=" kind 255, a lone '<' kind 257.
				case 68: 
					if (ch == '>') {
						sb.Append(valCh); NextCh();
						goto case 61;
					}
					if (ch == '=') {
						sb.Append(valCh); NextCh();
						goto case 63;
					}
					t.kind = 257; break;
				// "!=" gives kind 254, "!>" kind 256, "!<" kind 259.
				case 69: 
					if (ch == '=') {
						sb.Append(valCh); NextCh();
						goto case 62;
					}
					if (ch == '>') {
						sb.Append(valCh); NextCh();
						goto case 64;
					}
					if (ch == '<') {
						sb.Append(valCh); NextCh();
						goto case 66;
					}
					t.kind = 261; break; // errSym
				// ">=" gives kind 258, a lone '>' kind 260.
				case 70: 
					if (ch == '=') {
						sb.Append(valCh); NextCh();
						goto case 65;
					}
					t.kind = 260; break;
			}
		}
		// Every state that breaks out of the switch, error tokens included, gets its text here.
		t.val = sb.ToString();
		return t;
	}

	/// <summary>
	/// Reads a line comment started with a double dash. Returns null and restores the position when no comment follows.
	/// </summary>
	/// <returns></returns>
	protected Token ScanLineComment()
	{
		Token t = new Token();
		// Kind 237 marks a line comment.
		t.kind = 237;
		t.pos.pos = pos; t.pos.col = pos - lineStart + 1; t.pos.line = line;
		// The comment flag lets a caller tell comment tokens from tokens of the query itself.
		t.comment = true;
		
		// Starts at 1 and only decreases, so the first line end always closes the comment.
		int nestedComments = 1;
		int startLine = line;
		StringBuilder sb = new StringBuilder();
		// The first '-' is already the current character, so it is appended before reading on.
		sb.Append(valCh); // add the read char to buffer
		// Saved state for rewinding: curLine holds lineStart (not line), curPos the scanner
		// position, fpos the buffer position, and curCh and curValCh the current character in both
		// forms.
		int curLine = lineStart;
		int curPos = this.pos;
		int fpos = fBuffer.Pos;
		int curCh = ch;
		char curValCh = valCh;

		NextCh(); // move to the next char
		
		// Only a second '-' makes a comment; without it the code below rewinds.
		if (ch == '-') // first comment char
		{
			sb.Append(valCh);
			NextCh(); // move to the second comment char
			for (;;)
			{
				// On CR or LF the count drops to 0: that one line-end character is appended and
				// consumed, oldEols gets line - startLine, and the token returns with the dashes,
				// the text and the line end.
				if (ch == 13 || ch == 10) {nestedComments--; if (nestedComments == 0) {oldEols = line - startLine; sb.Append(valCh); NextCh(); t.val = sb.ToString(); return t;} else {sb.Append(valCh); NextCh();};}
				else
				{
					if (ch == Helpers.EOF) return null;
					sb.Append(valCh); NextCh();
				}
			}
		}
		// If the character peeked after the first '-' is a line end, line is stepped back and
		// lineStart restored so the counters match the rewound position.
		if (ch == Helpers.EOL) {line--; lineStart = curLine;}

		// Restoring position, buffer offset and both character fields puts the scanner back on the
		// first '-', so NextToken scans it as a minus operator.
		this.pos = curPos;
		fBuffer.Pos = fpos;
		ch = curCh;
		valCh = curValCh;

		// return null if there is no inline comments after first minus char
		return null;
	}

	/// <summary>
	/// Reads a block comment started with /* and ended with */. Returns null and restores the position when no comment follows.
	/// </summary>
	/// <returns></returns>
	protected Token ScanBlockComment()
	{
		Token t = new Token();
		// Kind 238 marks a block comment.
		t.kind = 238;
		t.pos.pos = pos; t.pos.col = pos - lineStart + 1; t.pos.line = line;
		t.comment = true;

		int nestedComments = 1;
		int startLine = line;
		StringBuilder sb = new StringBuilder();
		sb.Append(valCh);
		// Saved state, same as in ScanLineComment, for rewinding when '/' is not followed by '*'.
		int curLine = lineStart;
		int curPos = this.pos;
		int fpos = fBuffer.Pos;
		int curCh = ch;
		char curValCh = valCh;

		NextCh();
		if (ch == '*') 
		{ 
			sb.Append(valCh); 
			NextCh();
			for(;;) 
			{ 
				if (ch == '*') 
				{ 
					sb.Append(valCh); 
					NextCh();
					if (ch == '/') 
					{
						nestedComments--;
						if (nestedComments == 0) 
						{
							// oldEols receives the line advances made while reading, e.g. 1 for a
							// comment spanning two lines.
							oldEols = line - startLine; 
							sb.Append(valCh); 
							NextCh(); 
							t.val = sb.ToString(); 
							return t;
						}
						sb.Append(valCh); 
						NextCh();
					}
				} 
				else 
				{
					// Unclosed comment
					if (ch == Helpers.EOF) return null;
					// Every other character, line breaks included, is kept in the comment text.
					sb.Append(valCh); NextCh();
				}
			}
		}
		// Steps line back when the peeked character was a line end, so the counters match the
		// rewound position.
		if (ch == Helpers.EOL) {line--; lineStart = curLine;}

		// Puts the scanner back on the '/', so the caller sees the same current character as
		// before the call.
		this.pos = curPos;
		fBuffer.Pos = fpos;
		ch = curCh;
		valCh = curValCh;

		// return null if there is no comment
		return null;
	}
}
