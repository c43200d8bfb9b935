/*
 * Fills the two lookup tables this scanner works from: an ignore flag set and a start table of
 * states, both indexed by integer. It extends BaseScanner, and its InitInternal override writes
 * every entry in straight-line code, so the tables hold these values only once that method has
 * run. No loop or formula produces the entries, so changing the tables means editing the
 * individual assignments. It also declares a block of integer constants, most of them named after
 * the number they hold.
 */
using System.Windows.Forms;
namespace CyviNix.SyveVio
{

internal partial class KeywordScanner : CyviNix.SyveVio.BaseScanner
{
    /// <summary>
    /// Code65536 stands apart from the Code0 to Code308 run and equals 2 to the 16th power, well
    /// above 125, the highest index InitInternal writes.
    /// </summary>
    public const int Code65536 = 65536;
    /// <summary>
    /// Code440 and its neighbour Code440Alt lie outside the numbered run and hold the same value,
    /// 440, so any comparison gives the same result with either name.
    /// </summary>
    public const int Code440 = 440;
    /// <summary>
    /// Because this const equals Code440, the two cannot both appear as case labels in one switch
    /// statement, since C# rejects duplicate case values at compile time.
    /// </summary>
    public const int Code440Alt = 440;
    /// <summary>
    /// From Code0 onward each constant's name ends in exactly the number it holds, with no gaps
    /// from 0 to 308, so CodeN equals N; for example Code48 is 48 and Code125 is 125.
    /// </summary>
    public const int Code0 = 0;
    public const int Code1 = 1;
    public const int Code2 = 2;
    public const int Code3 = 3;
    public const int Code4 = 4;
    public const int Code5 = 5;
    public const int Code6 = 6;
    public const int Code7 = 7;
    public const int Code8 = 8;
    public const int Code9 = 9;
    public const int Code10 = 10;
    public const int Code11 = 11;
    public const int Code12 = 12;
    public const int Code13 = 13;
    public const int Code14 = 14;
    public const int Code15 = 15;
    public const int Code16 = 16;
    public const int Code17 = 17;
    public const int Code18 = 18;
    public const int Code19 = 19;
    public const int Code20 = 20;
    public const int Code21 = 21;
    public const int Code22 = 22;
    public const int Code23 = 23;
    public const int Code24 = 24;
    public const int Code25 = 25;
    public const int Code26 = 26;
    public const int Code27 = 27;
    public const int Code28 = 28;
    public const int Code29 = 29;
    public const int Code30 = 30;
    public const int Code31 = 31;
    public const int Code32 = 32;
    public const int Code33 = 33;
    public const int Code34 = 34;
    public const int Code35 = 35;
    public const int Code36 = 36;
    public const int Code37 = 37;
    public const int Code38 = 38;
    public const int Code39 = 39;
    public const int Code40 = 40;
    public const int Code41 = 41;
    public const int Code42 = 42;
    public const int Code43 = 43;
    public const int Code44 = 44;
    public const int Code45 = 45;
    public const int Code46 = 46;
    public const int Code47 = 47;
    public const int Code48 = 48;
    public const int Code49 = 49;
    public const int Code50 = 50;
    public const int Code51 = 51;
    public const int Code52 = 52;
    public const int Code53 = 53;
    public const int Code54 = 54;
    public const int Code55 = 55;
    public const int Code56 = 56;
    public const int Code57 = 57;
    public const int Code58 = 58;
    public const int Code59 = 59;
    public const int Code60 = 60;
    public const int Code61 = 61;
    public const int Code62 = 62;
    public const int Code63 = 63;
    public const int Code64 = 64;
    public const int Code65 = 65;
    public const int Code66 = 66;
    public const int Code67 = 67;
    public const int Code68 = 68;
    public const int Code69 = 69;
    public const int Code70 = 70;
    public const int Code71 = 71;
    public const int Code72 = 72;
    public const int Code73 = 73;
    public const int Code74 = 74;
    public const int Code75 = 75;
    public const int Code76 = 76;
    public const int Code77 = 77;
    public const int Code78 = 78;
    public const int Code79 = 79;
    public const int Code80 = 80;
    public const int Code81 = 81;
    public const int Code82 = 82;
    public const int Code83 = 83;
    public const int Code84 = 84;
    public const int Code85 = 85;
    public const int Code86 = 86;
    public const int Code87 = 87;
    public const int Code88 = 88;
    public const int Code89 = 89;
    public const int Code90 = 90;
    public const int Code91 = 91;
    public const int Code92 = 92;
    public const int Code93 = 93;
    public const int Code94 = 94;
    public const int Code95 = 95;
    public const int Code96 = 96;
    public const int Code97 = 97;
    public const int Code98 = 98;
    public const int Code99 = 99;
    public const int Code100 = 100;
    public const int Code101 = 101;
    public const int Code102 = 102;
    public const int Code103 = 103;
    public const int Code104 = 104;
    public const int Code105 = 105;
    public const int Code106 = 106;
    public const int Code107 = 107;
    public const int Code108 = 108;
    public const int Code109 = 109;
    public const int Code110 = 110;
    public const int Code111 = 111;
    public const int Code112 = 112;
    public const int Code113 = 113;
    public const int Code114 = 114;
    public const int Code115 = 115;
    public const int Code116 = 116;
    public const int Code117 = 117;
    public const int Code118 = 118;
    public const int Code119 = 119;
    public const int Code120 = 120;
    public const int Code121 = 121;
    public const int Code122 = 122;
    public const int Code123 = 123;
    public const int Code124 = 124;
    public const int Code125 = 125;
    public const int Code126 = 126;
    public const int Code127 = 127;
    public const int Code128 = 128;
    public const int Code129 = 129;
    public const int Code130 = 130;
    public const int Code131 = 131;
    public const int Code132 = 132;
    public const int Code133 = 133;
    public const int Code134 = 134;
    public const int Code135 = 135;
    public const int Code136 = 136;
    public const int Code137 = 137;
    public const int Code138 = 138;
    public const int Code139 = 139;
    public const int Code140 = 140;
    public const int Code141 = 141;
    public const int Code142 = 142;
    public const int Code143 = 143;
    public const int Code144 = 144;
    public const int Code145 = 145;
    public const int Code146 = 146;
    public const int Code147 = 147;
    public const int Code148 = 148;
    /// <summary>
    /// As public const fields, these values are copied into any calling assembly at compile time,
    /// so changing one here takes effect in a caller only after that caller is rebuilt.
    /// </summary>
    public const int Code149 = 149;
    public const int Code150 = 150;
    public const int Code151 = 151;
    public const int Code152 = 152;
    public const int Code153 = 153;
    public const int Code154 = 154;
    public const int Code155 = 155;
    public const int Code156 = 156;
    public const int Code157 = 157;
    public const int Code158 = 158;
    public const int Code159 = 159;
    public const int Code160 = 160;
    public const int Code161 = 161;
    public const int Code162 = 162;
    public const int Code163 = 163;
    public const int Code164 = 164;
    public const int Code165 = 165;
    public const int Code166 = 166;
    public const int Code167 = 167;
    public const int Code168 = 168;
    public const int Code169 = 169;
    public const int Code170 = 170;
    public const int Code171 = 171;
    public const int Code172 = 172;
    public const int Code173 = 173;
    public const int Code174 = 174;
    public const int Code175 = 175;
    public const int Code176 = 176;
    public const int Code177 = 177;
    public const int Code178 = 178;
    public const int Code179 = 179;
    public const int Code180 = 180;
    public const int Code181 = 181;
    public const int Code182 = 182;
    public const int Code183 = 183;
    public const int Code184 = 184;
    public const int Code185 = 185;
    public const int Code186 = 186;
    public const int Code187 = 187;
    public const int Code188 = 188;
    public const int Code189 = 189;
    public const int Code190 = 190;
    public const int Code191 = 191;
    public const int Code192 = 192;
    public const int Code193 = 193;
    public const int Code194 = 194;
    public const int Code195 = 195;
    public const int Code196 = 196;
    public const int Code197 = 197;
    public const int Code198 = 198;
    public const int Code199 = 199;
    public const int Code200 = 200;
    public const int Code201 = 201;
    public const int Code202 = 202;
    public const int Code203 = 203;
    public const int Code204 = 204;
    public const int Code205 = 205;
    public const int Code206 = 206;
    public const int Code207 = 207;
    public const int Code208 = 208;
    public const int Code209 = 209;
    public const int Code210 = 210;
    public const int Code211 = 211;
    public const int Code212 = 212;
    public const int Code213 = 213;
    public const int Code214 = 214;
    public const int Code215 = 215;
    public const int Code216 = 216;
    public const int Code217 = 217;
    public const int Code218 = 218;
    public const int Code219 = 219;
    public const int Code220 = 220;
    public const int Code221 = 221;
    public const int Code222 = 222;
    public const int Code223 = 223;
    public const int Code224 = 224;
    public const int Code225 = 225;
    public const int Code226 = 226;
    public const int Code227 = 227;
    public const int Code228 = 228;
    public const int Code229 = 229;
    public const int Code230 = 230;
    public const int Code231 = 231;
    public const int Code232 = 232;
    public const int Code233 = 233;
    public const int Code234 = 234;
    public const int Code235 = 235;
    public const int Code236 = 236;
    public const int Code237 = 237;
    public const int Code238 = 238;
    public const int Code239 = 239;
    public const int Code240 = 240;
    public const int Code241 = 241;
    public const int Code242 = 242;
    public const int Code243 = 243;
    public const int Code244 = 244;
    public const int Code245 = 245;
    public const int Code246 = 246;
    public const int Code247 = 247;
    public const int Code248 = 248;
    public const int Code249 = 249;
    public const int Code250 = 250;
    public const int Code251 = 251;
    public const int Code252 = 252;
    public const int Code253 = 253;
    public const int Code254 = 254;
    public const int Code255 = 255;
    /// <summary>
    /// Code256 is the first constant past 255, the largest value a byte can hold, so this value and
    /// every later one up to Code308 need a wider integer type.
    /// </summary>
    public const int Code256 = 256;
    public const int Code257 = 257;
    public const int Code258 = 258;
    public const int Code259 = 259;
    public const int Code260 = 260;
    public const int Code261 = 261;
    public const int Code262 = 262;
    public const int Code263 = 263;
    public const int Code264 = 264;
    public const int Code265 = 265;
    public const int Code266 = 266;
    public const int Code267 = 267;
    public const int Code268 = 268;
    public const int Code269 = 269;
    public const int Code270 = 270;
    public const int Code271 = 271;
    public const int Code272 = 272;
    public const int Code273 = 273;
    public const int Code274 = 274;
    public const int Code275 = 275;
    public const int Code276 = 276;
    public const int Code277 = 277;
    public const int Code278 = 278;
    public const int Code279 = 279;
    public const int Code280 = 280;
    public const int Code281 = 281;
    public const int Code282 = 282;
    public const int Code283 = 283;
    public const int Code284 = 284;
    public const int Code285 = 285;
    public const int Code286 = 286;
    public const int Code287 = 287;
    public const int Code288 = 288;
    public const int Code289 = 289;
    public const int Code290 = 290;
    public const int Code291 = 291;
    public const int Code292 = 292;
    public const int Code293 = 293;
    public const int Code294 = 294;
    public const int Code295 = 295;
    public const int Code296 = 296;
    public const int Code297 = 297;
    public const int Code298 = 298;
    public const int Code299 = 299;
    public const int Code300 = 300;
    public const int Code301 = 301;
    public const int Code302 = 302;
    public const int Code303 = 303;
    public const int Code304 = 304;
    public const int Code305 = 305;
    public const int Code306 = 306;
    public const int Code307 = 307;
    /// <summary>
    /// Code308 closes the run, which holds 309 consecutive constants counting from Code0.
    /// </summary>
    public const int Code308 = 308;
    /// <summary>
    /// Overrides the base scanner's initialization hook and fills two tables by direct assignment:
    /// first the ignore flags for indexes 1 through 32, then the start table, setting its
    /// DefaultState before the per-index entries. It takes no input and returns nothing, and every
    /// run makes the same assignments in the same order.
    /// </summary>
    public override void InitInternal()
    {
        // Indexes 1 through 32 are flagged, a contiguous run of 32 entries; index 0 and every
        // index above 32 are left as they were, because nothing here assigns them.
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
        // DefaultState is set to 8 before any single entry. Indexes that get no entry below
        // include 0, 65 through 90, 95, 97, 98, 103, 105 to 107, 110, 112, 113 and 118 through
        // 122.
        start.DefaultState = 8;
        // Indexes 1 through 32 get state 0, which is the same run flagged in ignore above, so
        // every index in that run is both flagged and mapped to 0.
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
        // From 33 upward most indexes get a state of their own; for instance 33 maps to 95 and 34
        // to 19. Apart from state 0 and the 49 to 57 run further down, no two indexes share a
        // state.
        start[33] = 95;
        start[34] = 19;
        start[35] = 22;
        // Indexes 36 and 37 map to 0 like the 1 to 32 run but are not flagged in ignore, so a 0 in
        // start does not by itself mean the index is flagged there.
        start[36] = 0;
        start[37] = 0;
        start[38] = 67;
        start[39] = 16;
        start[40] = 57;
        start[41] = 58;
        start[42] = 59;
        start[43] = 65;
        start[44] = 56;
        start[45] = 66;
        start[46] = 96;
        start[47] = 68;
        // Index 48 maps to state 42 on its own, while 49 through 57 below all map to 41, so a
        // change meant for the whole 48 to 57 range has to touch both states.
        start[48] = 42;
        // Nine consecutive indexes, 49 to 57, share state 41, which makes it the only nonzero
        // state that more than one index maps to.
        start[49] = 41;
        start[50] = 41;
        start[51] = 41;
        start[52] = 41;
        start[53] = 41;
        start[54] = 41;
        start[55] = 41;
        start[56] = 41;
        start[57] = 41;
        // Indexes 58 through 64 each get a distinct state, from 43 for 58 to 44 for 64, after
        // which indexes 65 through 90 receive no entry at all.
        start[58] = 43;
        start[59] = 55;
        start[60] = 99;
        start[61] = 61;
        start[62] = 100;
        start[63] = 97;
        start[64] = 44;
        // Assignments resume at 91, and from here the listed indexes are sparse, with 95, 97 and
        // 98 skipped on the way to 99.
        start[91] = 9;
        start[92] = 69;
        // Index 93 is set to 0 explicitly, unlike its neighbours 91, 92 and 94, which get states
        // 9, 69 and 70.
        start[93] = 0;
        start[94] = 70;
        start[96] = 11;
        // Indexes 99 through 117 are set only at scattered points, each to a state between 98 and
        // 111, and the states do not follow index order: 101 maps to 98, while 99 and 100 map to
        // 101 and 102.
        start[99] = 101;
        start[100] = 102;
        start[101] = 98;
        start[102] = 103;
        start[104] = 104;
        start[108] = 105;
        start[109] = 106;
        start[111] = 107;
        start[114] = 108;
        start[115] = 109;
        start[116] = 110;
        start[117] = 111;
        // The last three entries, 123 to 125, follow a gap of five indexes, 118 to 122, and index
        // 123 maps to 71.
        start[123] = 71;
        // Index 124 joins 36, 37 and 93 as the indexes mapped to 0 without an ignore flag.
        start[124] = 0;
        // Index 125 maps to 72 and is the highest index this method writes, so anything above it
        // keeps whatever the start table held before.
        start[125] = 72;
    }
}
}
