using System;
using System.Collections.Generic;
using System.Text;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Reads input through members it gets from BaseScanner (ch, valCh, pos, line, lineStart,
    /// fBuffer, NextCh, the start and ignore tables). This class supplies the character tables, the
    /// keyword-to-kind mapping, the token state machine and the two comment scanners.
    /// </summary>
    internal class SqlLexer : BaseScanner
    {
        public const int FlagExtended = 65536;
        /// <summary>
        /// Kind 430 is given to a lone character whose start state is 0, and to a literal cut off
        /// before it is complete, for example '1e' with no exponent digits, '0x' with no hex digit,
        /// or a quote never closed.
        /// </summary>
        public const int ErrorKind = 430;
        public const int EofKind = 430;
        /// <summary>
        /// Token kinds are plain integers stored in Token.kind and come from these places:
        /// NextToken sets 1 to 10 for literals and names, 110 for end-exec and the 307 to 429
        /// values for operators and $-words; CheckLiteral sets 11 to 109, 111 to 304 and the
        /// ExtraKeywordKinds values; the comment scanners use 305 and 306.
        /// </summary>
        public const int Kind0 = 0;
        /// <summary>
        /// Kinds 1 to 10 as NextToken assigns them: 1 decimal integer, 2 number with a fraction or
        /// exponent, 3 word that CheckLiteral did not find, 4 [bracketed] name, 5 0x hex number, 6
        /// single- or double-quoted string, 7 #...# literal, and 8, 9, 10 names prefixed by '?',
        /// ':' and '@'.
        /// </summary>
        public const int Kind1 = 1;
        public const int Kind2 = 2;
        public const int Kind3 = 3;
        public const int Kind4 = 4;
        public const int Kind5 = 5;
        public const int Kind6 = 6;
        public const int Kind7 = 7;
        public const int Kind8 = 8;
        public const int Kind9 = 9;
        public const int Kind10 = 10;
        /// <summary>
        /// Kind11 through Kind109 are what CheckLiteral gives keyword positions 0 through 98,
        /// computed as position + 11, so position 0 becomes 11 and position 98 becomes 109.
        /// </summary>
        public const int Kind11 = 11;
        public const int Kind12 = 12;
        public const int Kind13 = 13;
        public const int Kind14 = 14;
        public const int Kind15 = 15;
        public const int Kind16 = 16;
        public const int Kind17 = 17;
        public const int Kind18 = 18;
        public const int Kind19 = 19;
        public const int Kind20 = 20;
        public const int Kind21 = 21;
        public const int Kind22 = 22;
        public const int Kind23 = 23;
        public const int Kind24 = 24;
        public const int Kind25 = 25;
        public const int Kind26 = 26;
        public const int Kind27 = 27;
        public const int Kind28 = 28;
        public const int Kind29 = 29;
        public const int Kind30 = 30;
        public const int Kind31 = 31;
        public const int Kind32 = 32;
        public const int Kind33 = 33;
        public const int Kind34 = 34;
        public const int Kind35 = 35;
        public const int Kind36 = 36;
        public const int Kind37 = 37;
        public const int Kind38 = 38;
        public const int Kind39 = 39;
        public const int Kind40 = 40;
        public const int Kind41 = 41;
        public const int Kind42 = 42;
        public const int Kind43 = 43;
        public const int Kind44 = 44;
        public const int Kind45 = 45;
        public const int Kind46 = 46;
        public const int Kind47 = 47;
        public const int Kind48 = 48;
        public const int Kind49 = 49;
        public const int Kind50 = 50;
        public const int Kind51 = 51;
        public const int Kind52 = 52;
        public const int Kind53 = 53;
        public const int Kind54 = 54;
        public const int Kind55 = 55;
        public const int Kind56 = 56;
        public const int Kind57 = 57;
        public const int Kind58 = 58;
        public const int Kind59 = 59;
        public const int Kind60 = 60;
        public const int Kind61 = 61;
        public const int Kind62 = 62;
        public const int Kind63 = 63;
        public const int Kind64 = 64;
        public const int Kind65 = 65;
        public const int Kind66 = 66;
        public const int Kind67 = 67;
        public const int Kind68 = 68;
        public const int Kind69 = 69;
        public const int Kind70 = 70;
        public const int Kind71 = 71;
        public const int Kind72 = 72;
        public const int Kind73 = 73;
        public const int Kind74 = 74;
        public const int Kind75 = 75;
        public const int Kind76 = 76;
        public const int Kind77 = 77;
        public const int Kind78 = 78;
        public const int Kind79 = 79;
        public const int Kind80 = 80;
        public const int Kind81 = 81;
        public const int Kind82 = 82;
        public const int Kind83 = 83;
        public const int Kind84 = 84;
        public const int Kind85 = 85;
        public const int Kind86 = 86;
        public const int Kind87 = 87;
        public const int Kind88 = 88;
        public const int Kind89 = 89;
        public const int Kind90 = 90;
        public const int Kind91 = 91;
        public const int Kind92 = 92;
        public const int Kind93 = 93;
        public const int Kind94 = 94;
        public const int Kind95 = 95;
        public const int Kind96 = 96;
        public const int Kind97 = 97;
        public const int Kind98 = 98;
        public const int Kind99 = 99;
        public const int Kind100 = 100;
        public const int Kind101 = 101;
        public const int Kind102 = 102;
        public const int Kind103 = 103;
        public const int Kind104 = 104;
        public const int Kind105 = 105;
        public const int Kind106 = 106;
        public const int Kind107 = 107;
        public const int Kind108 = 108;
        public const int Kind109 = 109;
        /// <summary>
        /// Kind110 is produced only by the end-exec states in NextToken; both keyword ranges in
        /// CheckLiteral step around it.
        /// </summary>
        public const int Kind110 = 110;
        /// <summary>
        /// Kind111 through Kind304 cover keyword positions 99 through 292, computed as position +
        /// 12, so position 99 becomes 111 and position 292 becomes 304.
        /// </summary>
        public const int Kind111 = 111;
        public const int Kind112 = 112;
        public const int Kind113 = 113;
        public const int Kind114 = 114;
        public const int Kind115 = 115;
        public const int Kind116 = 116;
        public const int Kind117 = 117;
        public const int Kind118 = 118;
        public const int Kind119 = 119;
        public const int Kind120 = 120;
        public const int Kind121 = 121;
        public const int Kind122 = 122;
        public const int Kind123 = 123;
        public const int Kind124 = 124;
        public const int Kind125 = 125;
        public const int Kind126 = 126;
        public const int Kind127 = 127;
        public const int Kind128 = 128;
        public const int Kind129 = 129;
        public const int Kind130 = 130;
        public const int Kind131 = 131;
        public const int Kind132 = 132;
        public const int Kind133 = 133;
        public const int Kind134 = 134;
        public const int Kind135 = 135;
        public const int Kind136 = 136;
        public const int Kind137 = 137;
        public const int Kind138 = 138;
        public const int Kind139 = 139;
        public const int Kind140 = 140;
        public const int Kind141 = 141;
        public const int Kind142 = 142;
        public const int Kind143 = 143;
        public const int Kind144 = 144;
        public const int Kind145 = 145;
        public const int Kind146 = 146;
        public const int Kind147 = 147;
        public const int Kind148 = 148;
        public const int Kind149 = 149;
        public const int Kind150 = 150;
        public const int Kind151 = 151;
        public const int Kind152 = 152;
        public const int Kind153 = 153;
        public const int Kind154 = 154;
        public const int Kind155 = 155;
        public const int Kind156 = 156;
        public const int Kind157 = 157;
        public const int Kind158 = 158;
        public const int Kind159 = 159;
        public const int Kind160 = 160;
        public const int Kind161 = 161;
        public const int Kind162 = 162;
        public const int Kind163 = 163;
        public const int Kind164 = 164;
        public const int Kind165 = 165;
        public const int Kind166 = 166;
        public const int Kind167 = 167;
        public const int Kind168 = 168;
        public const int Kind169 = 169;
        public const int Kind170 = 170;
        public const int Kind171 = 171;
        public const int Kind172 = 172;
        public const int Kind173 = 173;
        public const int Kind174 = 174;
        public const int Kind175 = 175;
        public const int Kind176 = 176;
        public const int Kind177 = 177;
        public const int Kind178 = 178;
        public const int Kind179 = 179;
        public const int Kind180 = 180;
        public const int Kind181 = 181;
        public const int Kind182 = 182;
        public const int Kind183 = 183;
        public const int Kind184 = 184;
        public const int Kind185 = 185;
        public const int Kind186 = 186;
        public const int Kind187 = 187;
        public const int Kind188 = 188;
        public const int Kind189 = 189;
        public const int Kind190 = 190;
        public const int Kind191 = 191;
        public const int Kind192 = 192;
        public const int Kind193 = 193;
        public const int Kind194 = 194;
        public const int Kind195 = 195;
        public const int Kind196 = 196;
        public const int Kind197 = 197;
        public const int Kind198 = 198;
        public const int Kind199 = 199;
        public const int Kind200 = 200;
        public const int Kind201 = 201;
        public const int Kind202 = 202;
        public const int Kind203 = 203;
        public const int Kind204 = 204;
        public const int Kind205 = 205;
        public const int Kind206 = 206;
        public const int Kind207 = 207;
        public const int Kind208 = 208;
        public const int Kind209 = 209;
        public const int Kind210 = 210;
        public const int Kind211 = 211;
        public const int Kind212 = 212;
        public const int Kind213 = 213;
        public const int Kind214 = 214;
        public const int Kind215 = 215;
        public const int Kind216 = 216;
        public const int Kind217 = 217;
        public const int Kind218 = 218;
        public const int Kind219 = 219;
        public const int Kind220 = 220;
        public const int Kind221 = 221;
        public const int Kind222 = 222;
        public const int Kind223 = 223;
        public const int Kind224 = 224;
        public const int Kind225 = 225;
        public const int Kind226 = 226;
        public const int Kind227 = 227;
        public const int Kind228 = 228;
        public const int Kind229 = 229;
        public const int Kind230 = 230;
        public const int Kind231 = 231;
        public const int Kind232 = 232;
        public const int Kind233 = 233;
        public const int Kind234 = 234;
        public const int Kind235 = 235;
        public const int Kind236 = 236;
        public const int Kind237 = 237;
        public const int Kind238 = 238;
        public const int Kind239 = 239;
        public const int Kind240 = 240;
        public const int Kind241 = 241;
        public const int Kind242 = 242;
        public const int Kind243 = 243;
        public const int Kind244 = 244;
        public const int Kind245 = 245;
        public const int Kind246 = 246;
        public const int Kind247 = 247;
        public const int Kind248 = 248;
        public const int Kind249 = 249;
        public const int Kind250 = 250;
        public const int Kind251 = 251;
        public const int Kind252 = 252;
        public const int Kind253 = 253;
        public const int Kind254 = 254;
        public const int Kind255 = 255;
        public const int Kind256 = 256;
        public const int Kind257 = 257;
        public const int Kind258 = 258;
        public const int Kind259 = 259;
        public const int Kind260 = 260;
        public const int Kind261 = 261;
        public const int Kind262 = 262;
        public const int Kind263 = 263;
        public const int Kind264 = 264;
        public const int Kind265 = 265;
        public const int Kind266 = 266;
        public const int Kind267 = 267;
        public const int Kind268 = 268;
        public const int Kind269 = 269;
        public const int Kind270 = 270;
        public const int Kind271 = 271;
        public const int Kind272 = 272;
        public const int Kind273 = 273;
        public const int Kind274 = 274;
        public const int Kind275 = 275;
        public const int Kind276 = 276;
        public const int Kind277 = 277;
        public const int Kind278 = 278;
        public const int Kind279 = 279;
        public const int Kind280 = 280;
        public const int Kind281 = 281;
        public const int Kind282 = 282;
        public const int Kind283 = 283;
        public const int Kind284 = 284;
        public const int Kind285 = 285;
        public const int Kind286 = 286;
        public const int Kind287 = 287;
        public const int Kind288 = 288;
        public const int Kind289 = 289;
        public const int Kind290 = 290;
        public const int Kind291 = 291;
        public const int Kind292 = 292;
        public const int Kind293 = 293;
        public const int Kind294 = 294;
        public const int Kind295 = 295;
        public const int Kind296 = 296;
        public const int Kind297 = 297;
        public const int Kind298 = 298;
        public const int Kind299 = 299;
        public const int Kind300 = 300;
        public const int Kind301 = 301;
        public const int Kind302 = 302;
        public const int Kind303 = 303;
        public const int Kind304 = 304;
        /// <summary>
        /// Kind305 and Kind306 are the kinds ScanLineComment and ScanBlockComment put on the
        /// comment tokens they return.
        /// </summary>
        public const int Kind305 = 305;
        public const int Kind306 = 306;

        /// <summary>
        /// 375 entries, each turned into keyword text by StringResolver.Decode. An entry's index,
        /// not its value, decides the kind CheckLiteral assigns, so inserting, removing or
        /// reordering entries shifts the kind of every keyword after that point.
        /// </summary>
        private static readonly int[] KeywordIds =
        {
            57386, 59105, 60187, 60600, 58339, 59936, 61970, 61195, 58650, 59983,
            58822, 60232, 61866, 60690, 62657, 60083, 57436, 59816, 61694, 61298,
            57385, 63525, 57629, 59405, 60847, 62424, 58450, 61874, 58827, 57678,
            62941, 59479, 58193, 61509, 60486, 61344, 58610, 63127, 61780, 60951,
            63696, 61043, 58829, 61210, 58291, 59944, 63183, 59060, 57480, 58602,
            62972, 61000, 62351, 59482, 60784, 60847, 58552, 59103, 62763, 61716,
            61264, 63575, 57806, 62243, 62614, 59959, 63560, 63682, 57471, 61967,
            62209, 63288, 58473, 59633, 61944, 63110, 60504, 61975, 59210, 60001,
            58426, 59098, 59775, 60822, 63710, 61732, 58074, 57860, 61008, 60805,
            63637, 60247, 58376, 61568, 59466, 60746, 60307, 61133, 58974, 62110,
            63701, 60024, 60729, 62599, 63522, 58494, 58315, 60723, 63607, 57720,
            62111, 58944, 63046, 60327, 59707, 59857, 57452, 63658, 60893, 60663,
            60101, 63590, 61646, 59012, 62098, 62571, 61943, 61867, 62513, 62350,
            62039, 58232, 60418, 59603, 57754, 60207, 58787, 57655, 62284, 58521,
            61962, 62917, 63686, 62001, 59050, 59157, 62895, 58466, 59436, 58899,
            59142, 62389, 59038, 60676, 62391, 58626, 59648, 63639, 61857, 58151,
            62462, 61618, 59525, 60322, 62995, 58321, 62840, 59955, 63065, 59769,
            57662, 63581, 58098, 58962, 58555, 57665, 61688, 58632, 58590, 62414,
            62599, 62029, 59014, 60477, 57497, 58143, 63513, 59536, 62140, 60101,
            58663, 58395, 62073, 62832, 61647, 59774, 62245, 59259, 59653, 60937,
            62943, 57434, 61434, 59231, 63515, 57578, 59082, 63133, 59108, 61041,
            62968, 60639, 61354, 58193, 59268, 59540, 62940, 59801, 59643, 61301,
            63466, 57471, 61519, 62484, 62427, 62757, 63528, 61663, 61767, 58769,
            59831, 63189, 61093, 57459, 60861, 58086, 59125, 59844, 62450, 62683,
            57948, 63090, 62010, 60068, 61074, 59224, 63519, 62793, 61566, 57647,
            60978, 59664, 62864, 63199, 63186, 58003, 63046, 62809, 61205, 57942,
            60025, 61762, 62324, 60637, 59916, 61802, 62913, 58694, 62104, 58186,
            60420, 63420, 62472, 62077, 62869, 57539, 60736, 61042, 62824, 62670,
            60001, 58374, 59179, 60443, 57467, 62706, 60847, 62245, 63003, 62550,
            57980, 60018, 62049, 60013, 61377, 63324, 63381, 58404, 63581, 59302,
            59266, 59345, 60904, 63236, 62710, 60799, 58883, 61271, 58745, 62635,
            61289, 61094, 61843, 57813, 59907, 61536, 59316, 60127, 58923, 58514,
            61830, 63701, 61922, 61899, 57963, 57824, 62483, 58754, 59892, 61677,
            60810, 62174, 62304, 62403, 58132, 63555, 63227, 62527, 63601, 60682,
            59530, 57479, 62516, 61100, 57619, 60027, 63450, 60922, 59801, 58354,
            62319, 62950, 59908, 58676, 61894, 60219, 62800, 58847, 63290, 60962,
            59343, 58646, 60605, 59493, 60688, 58377, 59888, 63731, 60451, 62710,
            60085, 61846, 61282, 62359, 59029
        };

        /// <summary>
        /// Kinds for keyword positions 293 and above: CheckLiteral reads entry position - 293, so
        /// these 82 entries cover positions 293 to 374, the last of KeywordIds. The values step
        /// around the fixed kinds NextToken gives operators and $-words (for example 307, 309 to
        /// 311, 340, 341), and together with them fill 307 to 429 without any value used twice.
        /// </summary>
        private static readonly int[] ExtraKeywordKinds =
        {
            308, 312, 315, 316, 329, 330, 331, 332, 333, 334,
            335, 336, 337, 338, 339, 342, 343, 344, 345, 346,
            347, 348, 349, 351, 352, 353, 354, 355, 356, 357,
            359, 360, 361, 363, 364, 366, 367, 368, 369, 370,
            371, 372, 373, 374, 375, 376, 378, 381, 382, 383,
            385, 387, 388, 389, 390, 391, 393, 394, 395, 396,
            397, 398, 399, 402, 403, 405, 406, 407, 409, 410,
            412, 413, 415, 416, 418, 419, 420, 422, 423, 425,
            426, 427
        };

        /// <summary>
        /// Filled once by the static constructor in KeywordIds order; GetKeywords returns this same
        /// array.
        /// </summary>
        private static string[] keywords;
        /// <summary>
        /// Maps decoded keyword text to its position in KeywordIds. It is static, so the first
        /// CheckLiteral call on any instance builds it and every instance then shares it.
        /// </summary>
        private static Dictionary<string, int> keywordIndex;

        /// <summary>
        /// Runs once when the type is first used, decoding every entry so GetKeywords has ready
        /// text. CheckLiteral decodes the same entries again on its own to build keywordIndex.
        /// </summary>
        static SqlLexer()
        {
            string[] list = new string[KeywordIds.Length];
            for (int i = 0; i < KeywordIds.Length; i++)
            {
                // Each result is stored at the same index as its id, keeping the array's order
                // equal to KeywordIds' order.
                list[i] = StringResolver.Decode("", KeywordIds[i]);
            }
            // The field is set only after the whole array is built.
            keywords = list;
        }

        public override void InitInternal()
        {
            int i;

            // Codes 1 to 32, which are control characters and space, are marked ignorable.
            // NextToken skips them only when AllowSpaces is set; code 0 is not included and counts
            // as a word character in IsIdentChar.
            for (i = 1; i <= 32; ++i)
            {
                ignore[i] = true;
            }

            // Codes with no explicit entry start in state 8, the general word state. This covers
            // uppercase letters, '_', the lowercase letters not listed below, and codes above 125.
            start.DefaultState = 8;

            // State 0 means no token starts with this code. A control character or space that
            // reaches the switch, for example when AllowSpaces is false, becomes a one-character
            // token of kind 430.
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
            // '!' leads straight to a final state and becomes kind 429.
            start[33] = 90;
            // '"' and '\'' open quoted strings (states 16 and 13), and '#' opens a #...# literal
            // (state 19).
            start[34] = 16;
            start[35] = 19;
            // '$' and '%' cannot start a token and come out alone as kind 430. '$' is accepted
            // only as the last character of the lowercase words handled by the prefix states 124
            // to 166.
            start[36] = 0;
            start[37] = 0;
            // Single-character operators go to final states: '&' 325, '(' 310, ')' 311, '*' 313,
            // '+' 323, ',' 309, '-' 324, '/' 326. The '-' and '/' entries are reached only after
            // the comment scanners have given the character back, or when AllowComments is off.
            start[38] = 65;
            start[39] = 13;
            start[40] = 55;
            start[41] = 56;
            start[42] = 57;
            start[43] = 63;
            start[44] = 54;
            start[45] = 64;
            start[46] = 91;
            // '.' may begin a real number such as '.5', the pair '.*' (kind 314), or stand alone
            // as kind 428; state 91 decides.
            start[47] = 66;
            // '0' has its own state so that '0x' can begin a hex number; '1' to '9' begin plain
            // decimal scanning in state 38.
            start[48] = 39;
            start[49] = 38;
            start[50] = 38;
            start[51] = 38;
            start[52] = 38;
            start[53] = 38;
            start[54] = 38;
            start[55] = 38;
            start[56] = 38;
            start[57] = 38;
            // ':', '?' and '@' each introduce a prefixed name of kind 9, 8 and 10. The name is
            // either a run of word characters or a [bracketed] part.
            start[58] = 41;
            // ';' gives 307 and '=' gives 317. '<' and '>' need one more character to tell '<>',
            // '<=' and '>=' from the single operators.
            start[59] = 53;
            start[60] = 93;
            start[61] = 59;
            start[62] = 94;
            start[63] = 40;
            start[64] = 42;
            // '[' opens a bracketed name that runs to the first ']'; '\\' is kind 327 and '^' kind
            // 328.
            start[91] = 9;
            start[92] = 67;
            // ']' and '`' are not token starts and come out alone as kind 430.
            start[93] = 0;
            start[94] = 68;
            start[96] = 0;
            // Lowercase letters that can begin a $-word or end-exec get their own prefix states.
            // Any other continuation falls back to state 8, so a word such as 'cat' still ends up
            // as an ordinary word looked up by CheckLiteral.
            start[99] = 95;
            start[100] = 96;
            start[101] = 92;
            start[102] = 97;
            start[104] = 98;
            start[108] = 99;
            start[109] = 100;
            start[111] = 101;
            start[114] = 102;
            start[115] = 103;
            start[116] = 104;
            start[117] = 105;
            // Each of these loops runs once and sets a single entry to 0, so '{', '|' and '}' each
            // become a lone kind 430 token.
            for (i = 123; i <= 123; ++i)
            {
                start[i] = 0;
            }
            for (i = 124; i <= 124; ++i)
            {
                start[i] = 0;
            }
            for (i = 125; i <= 125; ++i)
            {
                start[i] = 0;
            }
        }

        /// <summary>
        /// Reclassifies a finished word token. It looks up the lowercased text and, on a match,
        /// replaces kind 3 with the kind derived from the keyword's position. Words that are not
        /// found keep kind 3.
        /// </summary>
        public override void CheckLiteral(Token t)
        {
            // The invariant culture makes the lookup case-insensitive without depending on the
            // current culture. t.val itself keeps the case as written in the input.
            string text = t.val.ToLowerInvariant();

            // The index is built on first use and then reused. The capacity of 375 equals the
            // number of KeywordIds entries.
            if (keywordIndex == null)
            {
                Dictionary<string, int> index = new Dictionary<string, int>(375);
                for (int i = 0; i < KeywordIds.Length; i++)
                {
                    index.Add(StringResolver.Decode("", KeywordIds[i]), i);
                }
                keywordIndex = index;
            }

            int position;
            // No match leaves t.kind as it was, which is 3 for every call NextToken makes.
            if (!keywordIndex.TryGetValue(text, out position))
                return;

            // Three position ranges. Positions 0 to 98 become 11 to 109. Positions 99 to 292
            // become 111 to 304, so kind 110 is skipped. Positions 293 to 374 are read from
            // ExtraKeywordKinds: 293 gives entry 0, which is 308, and 374 gives entry 81, which is
            // 427.
            if (position < 99)
                t.kind = position + 11;
            else if (position < 293)
                t.kind = position + 12;
            else
                t.kind = ExtraKeywordKinds[position - 293];
        }

        /// <summary>
        /// Returns the static array itself rather than a copy, so a change made by one caller is
        /// seen by every later caller. The order matches KeywordIds.
        /// </summary>
        public override string[] GetKeywords()
        {
            return keywords;
        }

        /// <summary>
        /// Word characters are digits, ASCII letters, '_', code 0, and every code from '~' (126)
        /// upward, which takes in non-ASCII letters. '$', '-', '.' and other ASCII punctuation end
        /// a word.
        /// </summary>
        private bool IsIdentChar()
        {
            return ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'z' || ch >= '~';
        }

        public override Token NextToken()
        {
            // The EOF test comes before the ignore lookup in both conditions, so ignore is never
            // indexed with the EOF value.
            if (ch != Helpers.EOF && AllowSpaces)
            {
                while (ch != Helpers.EOF && ignore[ch])
                {
                    NextCh();
                }
            }

            // The comment scanners are tried at '-' and then at '/'. Each one either returns a
            // finished comment token, or rolls the reader back and returns null so the character
            // is scanned normally as an operator below.
            if (AllowComments)
            {
                Token commentToken = null;

                if (ch == '-')
                {
                    commentToken = this.ScanLineComment();
                }

                if (commentToken != null)
                    return commentToken;

                if (ch == '/')
                {
                    commentToken = this.ScanBlockComment();
                }

                if (commentToken != null)
                    return commentToken;
            }

            // The position is captured before the first character is consumed, and the column is
            // 1-based: pos 14 with lineStart 10 gives column 5.
            StringBuilder buf = new StringBuilder();
            Token t = new Token();
            t.pos.pos = pos;
            t.pos.col = pos - lineStart + 1;
            t.pos.line = line;

            // At end of input state -1 is used, so start is never indexed with the EOF value.
            int state;
            if (ch == Helpers.EOF)
                state = -1;
            else
                state = (int)start[ch];
            // The first character is appended and consumed before the switch, so every state below
            // examines the second and later characters in ch.
            buf.Append(valCh);
            NextCh();

            // Each case tests ch; on a match it appends and consumes the character and jumps to
            // the next state with goto case. A case that cannot continue sets t.kind and breaks,
            // leaving the unmatched character in ch for the next call. Word states instead set
            // t.val, call CheckLiteral and return at once.
            switch (state)
            {
                // End of input: the kind comes from Helpers.eofSym, and the text is whatever the
                // buffer holds.
                case -1:
                    t.kind = Helpers.eofSym;
                    break;

                // A character with no token meaning becomes a one-character token of kind 430;
                // scanning resumes with the next character on the following call.
                case 0:
                    t.kind = 430;
                    break;

                // Fraction digits after a leading '.', as in '.25'. An 'e' moves to the exponent
                // check in state 2; anything else ends the token as kind 2.
                case 1:
                    if (ch >= '0' && ch <= '9') { buf.Append(valCh); NextCh(); goto case 1; }
                    else if (ch == 'e') { buf.Append(valCh); NextCh(); goto case 2; }
                    else { t.kind = 2; break; }

                // After 'e' a digit or a sign must follow. '.5e' followed by a space stops here as
                // kind 430 with the text '.5e'.
                case 2:
                    if (ch >= '0' && ch <= '9') { buf.Append(valCh); NextCh(); goto case 4; }
                    else if (ch == '+' || ch == '-') { buf.Append(valCh); NextCh(); goto case 3; }
                    else { t.kind = 430; break; }

                case 3:
                    if (ch >= '0' && ch <= '9') { buf.Append(valCh); NextCh(); goto case 4; }
                    else { t.kind = 430; break; }

                // Exponent digits; the token ends as kind 2 at the first non-digit.
                case 4:
                    if (ch >= '0' && ch <= '9') { buf.Append(valCh); NextCh(); goto case 4; }
                    else { t.kind = 2; break; }

                // States 5 to 7 apply the same exponent rules to an integer such as '12e' from
                // state 38. So '12e3' and '12e+3' are kind 2 even without a decimal point, while
                // '12e' alone is kind 430.
                case 5:
                    if (ch >= '0' && ch <= '9') { buf.Append(valCh); NextCh(); goto case 7; }
                    else if (ch == '+' || ch == '-') { buf.Append(valCh); NextCh(); goto case 6; }
                    else { t.kind = 430; break; }

                case 6:
                    if (ch >= '0' && ch <= '9') { buf.Append(valCh); NextCh(); goto case 7; }
                    else { t.kind = 430; break; }

                case 7:
                    if (ch >= '0' && ch <= '9') { buf.Append(valCh); NextCh(); goto case 7; }
                    else { t.kind = 2; break; }

                // General word. It keeps taking IsIdentChar characters, then sets t.val itself,
                // lets CheckLiteral replace kind 3 with a keyword kind, and returns without
                // reaching the assignment of t.val after the switch.
                case 8:
                    if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                // Bracketed name. Everything up to the first ']' is kept, brackets included, as
                // kind 4. There is no ']]' rule here, so '[a]]b]' ends after '[a]' and the next
                // ']' is a lone kind 430 token. Reaching end of input first gives kind 430.
                case 9:
                    if (ch != ']' && ch != Helpers.EOF) { buf.Append(valCh); NextCh(); goto case 9; }
                    else if (ch == ']') { buf.Append(valCh); NextCh(); goto case 10; }
                    else { t.kind = 430; break; }

                case 10:
                    t.kind = 4;
                    break;

                // Hex digits after '0x'; only 0 to 9 and lowercase a to f count. '0x1f' is kind 5.
                // '0x1F' stops at 'F', giving kind 5 '0x1' followed by the word 'F'. '0x' with no
                // hex digit after it is kind 430.
                case 11:
                    if (ch >= '0' && ch <= '9' || ch >= 'a' && ch <= 'f') { buf.Append(valCh); NextCh(); goto case 12; }
                    else { t.kind = 430; break; }

                case 12:
                    if (ch >= '0' && ch <= '9' || ch >= 'a' && ch <= 'f') { buf.Append(valCh); NextCh(); goto case 12; }
                    else { t.kind = 5; break; }

                // Single-quoted text. A doubled quote is kept and scanning goes on: 'it''s' runs
                // 13, 14, 15, 14 and ends as one kind 6 token with both quotes kept. An
                // unterminated quote gives kind 430.
                case 13:
                    if (ch != '\'' && ch != Helpers.EOF) { buf.Append(valCh); NextCh(); goto case 13; }
                    else if (ch == '\'') { buf.Append(valCh); NextCh(); goto case 14; }
                    else { t.kind = 430; break; }

                // Just after a quote: another quote means it was doubled and the string continues
                // in state 15; anything else ends the string as kind 6.
                case 14:
                    if (ch == '\'') { buf.Append(valCh); NextCh(); goto case 15; }
                    else { t.kind = 6; break; }

                case 15:
                    if (ch != '\'' && ch != Helpers.EOF) { buf.Append(valCh); NextCh(); goto case 15; }
                    else if (ch == '\'') { buf.Append(valCh); NextCh(); goto case 14; }
                    else { t.kind = 430; break; }

                // Double-quoted text follows the same doubling rule as states 13 to 15 and also
                // gives kind 6.
                case 16:
                    if (ch != '\"' && ch != Helpers.EOF) { buf.Append(valCh); NextCh(); goto case 16; }
                    else if (ch == '\"') { buf.Append(valCh); NextCh(); goto case 17; }
                    else { t.kind = 430; break; }

                case 17:
                    if (ch == '\"') { buf.Append(valCh); NextCh(); goto case 18; }
                    else { t.kind = 6; break; }

                case 18:
                    if (ch != '\"' && ch != Helpers.EOF) { buf.Append(valCh); NextCh(); goto case 18; }
                    else if (ch == '\"') { buf.Append(valCh); NextCh(); goto case 17; }
                    else { t.kind = 430; break; }

                // A '#' literal runs to the next '#' and is kind 7. No doubling is recognized, so
                // '#a##b#' yields '#a#' and then '#b#'.
                case 19:
                    if (ch != '#' && ch != Helpers.EOF) { buf.Append(valCh); NextCh(); goto case 19; }
                    else if (ch == '#') { buf.Append(valCh); NextCh(); goto case 20; }
                    else { t.kind = 430; break; }

                case 20:
                    t.kind = 7;
                    break;

                // States 21 to 24 finish a '?' name, 25 to 28 a ':' name and 29 to 32 an '@' name.
                // The three groups differ only in the kind they set, 8, 9 and 10 respectively.
                case 21:
                    if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 21; }
                    else { t.kind = 8; break; }

                // Bracketed part of a prefixed name, such as '?[my col]'. Each ']' moves to state
                // 23, which decides whether it closes the name or is one half of a doubled
                // bracket.
                case 22:
                    if (ch != ']' && ch != Helpers.EOF) { buf.Append(valCh); NextCh(); goto case 22; }
                    else if (ch == ']') { buf.Append(valCh); NextCh(); goto case 23; }
                    else { t.kind = 430; break; }

                // After a ']', a second ']' is a doubled bracket kept in the name: '?[a]]b]' runs
                // 40, 22, 23, 24, 23 and ends as one kind 8 token. Anything else closes the name.
                case 23:
                    if (ch == ']') { buf.Append(valCh); NextCh(); goto case 24; }
                    else { t.kind = 8; break; }

                case 24:
                    if (ch != ']' && ch != Helpers.EOF) { buf.Append(valCh); NextCh(); goto case 24; }
                    else if (ch == ']') { buf.Append(valCh); NextCh(); goto case 23; }
                    else { t.kind = 430; break; }

                case 25:
                    if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 25; }
                    else { t.kind = 9; break; }

                case 26:
                    if (ch != ']' && ch != Helpers.EOF) { buf.Append(valCh); NextCh(); goto case 26; }
                    else if (ch == ']') { buf.Append(valCh); NextCh(); goto case 27; }
                    else { t.kind = 430; break; }

                case 27:
                    if (ch == ']') { buf.Append(valCh); NextCh(); goto case 28; }
                    else { t.kind = 9; break; }

                case 28:
                    if (ch != ']' && ch != Helpers.EOF) { buf.Append(valCh); NextCh(); goto case 28; }
                    else if (ch == ']') { buf.Append(valCh); NextCh(); goto case 27; }
                    else { t.kind = 430; break; }

                case 29:
                    if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 29; }
                    else { t.kind = 10; break; }

                case 30:
                    if (ch != ']' && ch != Helpers.EOF) { buf.Append(valCh); NextCh(); goto case 30; }
                    else if (ch == ']') { buf.Append(valCh); NextCh(); goto case 31; }
                    else { t.kind = 430; break; }

                case 31:
                    if (ch == ']') { buf.Append(valCh); NextCh(); goto case 32; }
                    else { t.kind = 10; break; }

                case 32:
                    if (ch != ']' && ch != Helpers.EOF) { buf.Append(valCh); NextCh(); goto case 32; }
                    else if (ch == ']') { buf.Append(valCh); NextCh(); goto case 31; }
                    else { t.kind = 430; break; }

                // States 33 to 37 accept only the exact letters 'exec' after 'end-'. Any other
                // character gives kind 430 with the text read so far: 'end-x' yields 'end-' as
                // kind 430, and then 'x' as a word on the next call.
                case 33:
                    if (ch == 'e') { buf.Append(valCh); NextCh(); goto case 34; }
                    else { t.kind = 430; break; }

                case 34:
                    if (ch == 'x') { buf.Append(valCh); NextCh(); goto case 35; }
                    else { t.kind = 430; break; }

                case 35:
                    if (ch == 'e') { buf.Append(valCh); NextCh(); goto case 36; }
                    else { t.kind = 430; break; }

                case 36:
                    if (ch == 'c') { buf.Append(valCh); NextCh(); goto case 37; }
                    else { t.kind = 430; break; }

                // 'end-exec' completes here as kind 110, without looking at what follows. So
                // 'end-execute' yields 'end-exec' as kind 110 and then the word 'ute'.
                case 37:
                    t.kind = 110;
                    break;

                // Decimal integer. Digits loop, '.' moves to the fraction states and 'e' to the
                // exponent states; otherwise the token is kind 1. '12.' ends as kind 2, because
                // state 43 accepts a missing fraction.
                case 38:
                    if (ch >= '0' && ch <= '9') { buf.Append(valCh); NextCh(); goto case 38; }
                    else if (ch == '.') { buf.Append(valCh); NextCh(); goto case 43; }
                    else if (ch == 'e') { buf.Append(valCh); NextCh(); goto case 5; }
                    else { t.kind = 1; break; }

                // Same as state 38 but reached from a leading '0', with 'x' added for hex. '0'
                // alone is kind 1, and '007' continues through state 38 as kind 1.
                case 39:
                    if (ch >= '0' && ch <= '9') { buf.Append(valCh); NextCh(); goto case 38; }
                    else if (ch == '.') { buf.Append(valCh); NextCh(); goto case 43; }
                    else if (ch == 'e') { buf.Append(valCh); NextCh(); goto case 5; }
                    else if (ch == 'x') { buf.Append(valCh); NextCh(); goto case 11; }
                    else { t.kind = 1; break; }

                // States 40 to 42 are the first step after '?', ':' and '@'. A word character
                // leads to the plain-name loop and '[' to the bracketed form; anything else leaves
                // the prefix alone as kind 8, 9 or 10, so ':' on its own is kind 9.
                case 40:
                    if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 21; }
                    else if (ch == '[') { buf.Append(valCh); NextCh(); goto case 22; }
                    else { t.kind = 8; break; }

                case 41:
                    if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 25; }
                    else if (ch == '[') { buf.Append(valCh); NextCh(); goto case 26; }
                    else { t.kind = 9; break; }

                case 42:
                    if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 29; }
                    else if (ch == '[') { buf.Append(valCh); NextCh(); goto case 30; }
                    else { t.kind = 10; break; }

                // After 'digits.': digits continue in state 45 and 'e' goes to state 46. '3.' with
                // nothing after it is kind 2.
                case 43:
                    if (ch >= '0' && ch <= '9') { buf.Append(valCh); NextCh(); goto case 45; }
                    else if (ch == 'e') { buf.Append(valCh); NextCh(); goto case 46; }
                    else { t.kind = 2; break; }

                // 'en' read so far. A 'd' may lead on to 'end-exec', any other word character
                // falls back to an ordinary word, and a non-word character returns 'en' as a word
                // through CheckLiteral.
                case 44:
                    if (ch == 'd') { buf.Append(valCh); NextCh(); goto case 47; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 45:
                    if (ch >= '0' && ch <= '9') { buf.Append(valCh); NextCh(); goto case 45; }
                    else if (ch == 'e') { buf.Append(valCh); NextCh(); goto case 48; }
                    else { t.kind = 2; break; }

                case 46:
                    if (ch >= '0' && ch <= '9') { buf.Append(valCh); NextCh(); goto case 49; }
                    else if (ch == '+' || ch == '-') { buf.Append(valCh); NextCh(); goto case 50; }
                    else { t.kind = 430; break; }

                // 'end' read so far. Only '-' leads on to state 33; a word character continues a
                // plain word, and anything else returns 'end' as a word, so it gets the same
                // keyword lookup as other words.
                case 47:
                    if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else if (ch == '-') { buf.Append(valCh); NextCh(); goto case 33; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                // An 'e' after a fraction needs a digit or a sign next: '1.5e+2' runs 38, 43, 45,
                // 48, 52, 51 and ends as kind 2, while '1.5e' followed by a space is kind 430.
                case 48:
                    if (ch >= '0' && ch <= '9') { buf.Append(valCh); NextCh(); goto case 51; }
                    else if (ch == '+' || ch == '-') { buf.Append(valCh); NextCh(); goto case 52; }
                    else { t.kind = 430; break; }

                case 49:
                    if (ch >= '0' && ch <= '9') { buf.Append(valCh); NextCh(); goto case 49; }
                    else { t.kind = 2; break; }

                case 50:
                    if (ch >= '0' && ch <= '9') { buf.Append(valCh); NextCh(); goto case 49; }
                    else { t.kind = 430; break; }

                case 51:
                    if (ch >= '0' && ch <= '9') { buf.Append(valCh); NextCh(); goto case 51; }
                    else { t.kind = 2; break; }

                case 52:
                    if (ch >= '0' && ch <= '9') { buf.Append(valCh); NextCh(); goto case 51; }
                    else { t.kind = 430; break; }

                // States 53 to 90 are final. The token is complete with the characters already
                // read, whatever follows, and the text comes from the buffer after the switch.
                case 53:
                    { t.kind = 307; break; }

                case 54:
                    { t.kind = 309; break; }

                case 55:
                    { t.kind = 310; break; }

                case 56:
                    { t.kind = 311; break; }

                case 57:
                    { t.kind = 313; break; }

                case 58:
                    { t.kind = 314; break; }

                case 59:
                    { t.kind = 317; break; }

                case 60:
                    { t.kind = 318; break; }

                case 61:
                    { t.kind = 320; break; }

                case 62:
                    { t.kind = 322; break; }

                case 63:
                    { t.kind = 323; break; }

                case 64:
                    { t.kind = 324; break; }

                case 65:
                    { t.kind = 325; break; }

                case 66:
                    { t.kind = 326; break; }

                case 67:
                    { t.kind = 327; break; }

                case 68:
                    { t.kind = 328; break; }

                // States 69 to 90 end the lowercase $-words; each is reached only through a fixed
                // letter path followed by '$'. For example 'c', 'h', 'r', '$' runs 95, 107, 124,
                // 69 and gives 340, and 'c', 'h', 'r', 'b', '$' runs through 141 and 70 and gives
                // 341.
                case 69:
                    { t.kind = 340; break; }

                case 70:
                    { t.kind = 341; break; }

                case 71:
                    { t.kind = 350; break; }

                case 72:
                    { t.kind = 358; break; }

                case 73:
                    { t.kind = 362; break; }

                case 74:
                    { t.kind = 365; break; }

                case 75:
                    { t.kind = 377; break; }

                case 76:
                    { t.kind = 379; break; }

                case 77:
                    { t.kind = 380; break; }

                case 78:
                    { t.kind = 384; break; }

                case 79:
                    { t.kind = 386; break; }

                case 80:
                    { t.kind = 392; break; }

                case 81:
                    { t.kind = 400; break; }

                case 82:
                    { t.kind = 401; break; }

                case 83:
                    { t.kind = 404; break; }

                case 84:
                    { t.kind = 408; break; }

                case 85:
                    { t.kind = 411; break; }

                case 86:
                    { t.kind = 414; break; }

                case 87:
                    { t.kind = 417; break; }

                case 88:
                    { t.kind = 421; break; }

                case 89:
                    { t.kind = 424; break; }

                case 90:
                    { t.kind = 429; break; }

                // A '.' followed by a digit is a real number with no integer part, '.*' is a
                // two-character token of kind 314, and '.' alone is kind 428.
                case 91:
                    if (ch >= '0' && ch <= '9') { buf.Append(valCh); NextCh(); goto case 1; }
                    else if (ch == '*') { buf.Append(valCh); NextCh(); goto case 58; }
                    else { t.kind = 428; break; }

                // States 92 to 166 form a tree of lowercase prefixes. At each step a matching
                // letter advances, any other word character drops to state 8 as a plain word, and
                // a non-word character returns the text so far as a word for CheckLiteral. The
                // tests compare only lowercase letters, so uppercase spellings are handled as
                // plain words.
                case 92:
                    if (ch == 'n') { buf.Append(valCh); NextCh(); goto case 44; }
                    else if (ch == 'r') { buf.Append(valCh); NextCh(); goto case 106; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                // '<' checks the next character: '<>' gives 318, '<=' gives 320, and '<' alone
                // gives 319.
                case 93:
                    if (ch == '>') { buf.Append(valCh); NextCh(); goto case 60; }
                    else if (ch == '=') { buf.Append(valCh); NextCh(); goto case 61; }
                    else { t.kind = 319; break; }

                // '>=' gives 322, and '>' alone gives 321.
                case 94:
                    if (ch == '=') { buf.Append(valCh); NextCh(); goto case 62; }
                    else { t.kind = 321; break; }

                case 95:
                    if (ch == 'h') { buf.Append(valCh); NextCh(); goto case 107; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 96:
                    if (ch == 'a') { buf.Append(valCh); NextCh(); goto case 108; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 97:
                    if (ch == 'o') { buf.Append(valCh); NextCh(); goto case 109; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 98:
                    if (ch == 'e') { buf.Append(valCh); NextCh(); goto case 110; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 99:
                    if (ch == 'c') { buf.Append(valCh); NextCh(); goto case 111; }
                    else if (ch == 'e') { buf.Append(valCh); NextCh(); goto case 112; }
                    else if (ch == 't') { buf.Append(valCh); NextCh(); goto case 113; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 100:
                    if (ch == 'i') { buf.Append(valCh); NextCh(); goto case 114; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 101:
                    if (ch == 'c') { buf.Append(valCh); NextCh(); goto case 115; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 102:
                    if (ch == 'i') { buf.Append(valCh); NextCh(); goto case 116; }
                    else if (ch == 't') { buf.Append(valCh); NextCh(); goto case 117; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 103:
                    if (ch == 'p') { buf.Append(valCh); NextCh(); goto case 118; }
                    else if (ch == 't') { buf.Append(valCh); NextCh(); goto case 119; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 104:
                    if (ch == 'i') { buf.Append(valCh); NextCh(); goto case 120; }
                    else if (ch == 'r') { buf.Append(valCh); NextCh(); goto case 121; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 105:
                    if (ch == 'c') { buf.Append(valCh); NextCh(); goto case 122; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 106:
                    if (ch == 'r') { buf.Append(valCh); NextCh(); goto case 123; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 107:
                    if (ch == 'r') { buf.Append(valCh); NextCh(); goto case 124; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 108:
                    if (ch == 't') { buf.Append(valCh); NextCh(); goto case 125; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 109:
                    if (ch == 'r') { buf.Append(valCh); NextCh(); goto case 126; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 110:
                    if (ch == 'x') { buf.Append(valCh); NextCh(); goto case 127; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 111:
                    if (ch == 'a') { buf.Append(valCh); NextCh(); goto case 128; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 112:
                    if (ch == 'f') { buf.Append(valCh); NextCh(); goto case 129; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 113:
                    if (ch == 'r') { buf.Append(valCh); NextCh(); goto case 130; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 114:
                    if (ch == 'd') { buf.Append(valCh); NextCh(); goto case 131; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 115:
                    if (ch == 't') { buf.Append(valCh); NextCh(); goto case 132; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 116:
                    if (ch == 'g') { buf.Append(valCh); NextCh(); goto case 133; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 117:
                    if (ch == 'r') { buf.Append(valCh); NextCh(); goto case 134; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 118:
                    if (ch == 'a') { buf.Append(valCh); NextCh(); goto case 135; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 119:
                    if (ch == 'r') { buf.Append(valCh); NextCh(); goto case 136; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 120:
                    if (ch == 'm') { buf.Append(valCh); NextCh(); goto case 137; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 121:
                    if (ch == 'i') { buf.Append(valCh); NextCh(); goto case 138; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 122:
                    if (ch == 'a') { buf.Append(valCh); NextCh(); goto case 139; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 123:
                    if (ch == 'o') { buf.Append(valCh); NextCh(); goto case 140; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                // 'chr' read so far: '$' finishes 'chr$' (340), and 'b' heads for 'chrb$' (341).
                // Without either, 'chr' continues or ends as an ordinary word.
                case 124:
                    if (ch == '$') { buf.Append(valCh); NextCh(); goto case 69; }
                    else if (ch == 'b') { buf.Append(valCh); NextCh(); goto case 141; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 125:
                    if (ch == 'e') { buf.Append(valCh); NextCh(); goto case 142; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 126:
                    if (ch == 'm') { buf.Append(valCh); NextCh(); goto case 143; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 127:
                    if (ch == '$') { buf.Append(valCh); NextCh(); goto case 74; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 128:
                    if (ch == 's') { buf.Append(valCh); NextCh(); goto case 144; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 129:
                    if (ch == 't') { buf.Append(valCh); NextCh(); goto case 145; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 130:
                    if (ch == 'i') { buf.Append(valCh); NextCh(); goto case 146; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 131:
                    if (ch == '$') { buf.Append(valCh); NextCh(); goto case 79; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 132:
                    if (ch == '$') { buf.Append(valCh); NextCh(); goto case 80; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 133:
                    if (ch == 'h') { buf.Append(valCh); NextCh(); goto case 147; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 134:
                    if (ch == 'i') { buf.Append(valCh); NextCh(); goto case 148; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 135:
                    if (ch == 'c') { buf.Append(valCh); NextCh(); goto case 149; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 136:
                    if (ch == '$') { buf.Append(valCh); NextCh(); goto case 85; }
                    else if (ch == 'i') { buf.Append(valCh); NextCh(); goto case 150; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 137:
                    if (ch == 'e') { buf.Append(valCh); NextCh(); goto case 151; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 138:
                    if (ch == 'm') { buf.Append(valCh); NextCh(); goto case 152; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 139:
                    if (ch == 's') { buf.Append(valCh); NextCh(); goto case 153; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 140:
                    if (ch == 'r') { buf.Append(valCh); NextCh(); goto case 154; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 141:
                    if (ch == '$') { buf.Append(valCh); NextCh(); goto case 70; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 142:
                    if (ch == '$') { buf.Append(valCh); NextCh(); goto case 71; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 143:
                    if (ch == 'a') { buf.Append(valCh); NextCh(); goto case 155; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 144:
                    if (ch == 'e') { buf.Append(valCh); NextCh(); goto case 156; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 145:
                    if (ch == '$') { buf.Append(valCh); NextCh(); goto case 76; }
                    else if (ch == 'b') { buf.Append(valCh); NextCh(); goto case 157; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 146:
                    if (ch == 'm') { buf.Append(valCh); NextCh(); goto case 158; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 147:
                    if (ch == 't') { buf.Append(valCh); NextCh(); goto case 159; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 148:
                    if (ch == 'm') { buf.Append(valCh); NextCh(); goto case 160; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 149:
                    if (ch == 'e') { buf.Append(valCh); NextCh(); goto case 161; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 150:
                    if (ch == 'n') { buf.Append(valCh); NextCh(); goto case 162; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 151:
                    if (ch == '$') { buf.Append(valCh); NextCh(); goto case 87; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 152:
                    if (ch == '$') { buf.Append(valCh); NextCh(); goto case 88; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 153:
                    if (ch == 'e') { buf.Append(valCh); NextCh(); goto case 163; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 154:
                    if (ch == '$') { buf.Append(valCh); NextCh(); goto case 72; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 155:
                    if (ch == 't') { buf.Append(valCh); NextCh(); goto case 164; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 156:
                    if (ch == '$') { buf.Append(valCh); NextCh(); goto case 75; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 157:
                    if (ch == '$') { buf.Append(valCh); NextCh(); goto case 77; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 158:
                    if (ch == '$') { buf.Append(valCh); NextCh(); goto case 78; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 159:
                    if (ch == '$') { buf.Append(valCh); NextCh(); goto case 81; }
                    else if (ch == 'b') { buf.Append(valCh); NextCh(); goto case 165; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 160:
                    if (ch == '$') { buf.Append(valCh); NextCh(); goto case 83; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 161:
                    if (ch == '$') { buf.Append(valCh); NextCh(); goto case 84; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 162:
                    if (ch == 'g') { buf.Append(valCh); NextCh(); goto case 166; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 163:
                    if (ch == '$') { buf.Append(valCh); NextCh(); goto case 89; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 164:
                    if (ch == '$') { buf.Append(valCh); NextCh(); goto case 73; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 165:
                    if (ch == '$') { buf.Append(valCh); NextCh(); goto case 82; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                case 166:
                    if (ch == '$') { buf.Append(valCh); NextCh(); goto case 86; }
                    else if (IsIdentChar()) { buf.Append(valCh); NextCh(); goto case 8; }
                    else { t.kind = 3; t.val = buf.ToString(); CheckLiteral(t); return t; }

                // Every value InitInternal writes into start has a case above, so this branch is
                // reached only if the table holds some other value; t.kind is then left as the new
                // Token had it.
                default:
                    break;
            }

            // Tokens that are not words take their text from the buffer here, so it holds every
            // character consumed, for example '<>' or the partial '1e' of an error token.
            t.val = buf.ToString();
            return t;
        }

        /// <summary>
        /// Tries to read a '--' comment starting at the current '-'. It takes a snapshot of the
        /// reader so it can give the '-' back when the next character is not another '-'. On
        /// success it returns a kind 305 token whose text runs through the first line-break
        /// character.
        /// </summary>
        protected Token ScanLineComment()
        {
            Token t = new Token();
            {
                // t.comment flags the token as a comment, and kind 305 tells it apart from block
                // comments (306). The position recorded is that of the first '-'.
                t.kind = 305;
                t.pos.pos = pos;
                t.pos.col = pos - lineStart + 1;
                t.pos.line = line;
                t.comment = true;
                // nesting starts at 1 and is only ever decremented, so the first '\r' or '\n' ends
                // the comment.
                int nesting = 1, startLine = line;
                StringBuilder commentBuilder = new StringBuilder();
                commentBuilder.Append(valCh);
                // These saved values are what the rollback branch restores when the peeked
                // character turns out not to be '-'.
                int oldLineStart = lineStart;
                int oldPos = pos;
                int oldBufferPos = fBuffer.Pos;
                int oldCharCode = this.ch;
                char oldValCh = this.valCh;

                NextCh();

                // Second '-' confirmed; every character up to a line break is collected.
                if (ch == '-')
                {
                    commentBuilder.Append(valCh);

                    NextCh();

                    while (true)
                    {
                        if (ch == '\r' || ch == '\n')
                        {
                            nesting--;
                            if (nesting == 0)
                            {
                                // oldEols is set to the number of lines between the comment's
                                // start and the current line. Only the single line-break character
                                // seen here is added to the text before the token is returned.
                                oldEols = line - startLine;
                                commentBuilder.Append(valCh);
                                NextCh();
                                t.val = commentBuilder.ToString();
                                return t;
                            }
                            else
                            {
                                commentBuilder.Append(valCh);
                                NextCh();
                            }
                        }
                        else if (ch == Helpers.EOF)
                        {
                            // End of input before any line break: null is returned with the reader
                            // left at the end, not rolled back. NextToken then returns the
                            // end-of-input token, and the comment text is not returned as a token.
                            return null;
                        }
                        else
                        {
                            commentBuilder.Append(valCh);
                            NextCh();
                        }
                    }
                }
                else
                {
                    // When the character peeked after '-' is Helpers.EOL, line is decremented and
                    // lineStart restored, putting the line bookkeeping back to where it was before
                    // the peek.
                    if (ch == Helpers.EOL)
                    {
                        line--;
                        lineStart = oldLineStart;
                    }

                    // Rewinding pos and the buffer position makes the next read start again just
                    // after the original '-'.
                    pos = oldPos;
                    fBuffer.Pos = oldBufferPos;
                }

                // With ch and valCh restored, NextToken sees the same '-'. The '/' test fails, so
                // the '-' is scanned as operator kind 324.
                ch = oldCharCode;
                this.valCh = oldValCh;
            }
            return null;
        }

        protected Token ScanBlockComment()
        {
            Token t = new Token();

            {
                t.kind = 306;
                t.pos.pos = pos;
                t.pos.col = pos - lineStart + 1;
                t.pos.line = line;
                t.comment = true;
                int nesting = 1, startLine = line;
                StringBuilder commentBuilder = new StringBuilder();
                commentBuilder.Append(valCh);
                int oldLineStart = lineStart;
                int oldPos = pos;
                int oldBufferPos = fBuffer.Pos;
                int oldCharCode = ch;
                char oldValCh = valCh;

                NextCh();

                // Only '/' followed by '*' starts a comment. A '/' alone is rolled back below and
                // later scanned as kind 326.
                if (ch == '*')
                {
                    commentBuilder.Append(valCh);

                    NextCh();
                    for (; ; )
                    {
                        if (ch == '*')
                        {
                            commentBuilder.Append(valCh);

                            NextCh();
                            if (ch == '/')
                            {
                                nesting--;
                                if (nesting == 0)
                                {
                                    oldEols = line - startLine;
                                    commentBuilder.Append(valCh);
                                    NextCh();
                                    t.val = commentBuilder.ToString();
                                    return t;
                                }
                                else
                                {
                                    commentBuilder.Append(valCh);
                                    NextCh();
                                }
                            }
                        }
                        else if (ch == Helpers.EOF)
                        {
                            return null;
                        }
                        else
                        {
                            commentBuilder.Append(valCh);
                            NextCh();
                        }
                    }
                }
                else
                {
                    // The rollback mirrors ScanLineComment: the line bookkeeping is undone if the
                    // peeked character was Helpers.EOL, then the positions are rewound.
                    if (ch == Helpers.EOL)
                    {
                        line--;
                        lineStart = oldLineStart;
                    }
                    pos = oldPos;
                    fBuffer.Pos = oldBufferPos;
                }

                // Restoring ch and valCh hands the '/' back to NextToken, which scans it through
                // its start entry as kind 326.
                ch = oldCharCode;
                valCh = oldValCh;
            }
            return null;
        }
    }
}
