/*
 * Sets up the character tables for a table-driven query scanner. InitInternal marks codes 1
 * through 32 as ignorable and fills a start table that maps a token's first character code to a
 * numbered state. The class is partial and derives from BaseScanner, which supplies the ignore and
 * start tables this code writes into. Because InitInternal is an override, it runs wherever the
 * base class calls it, and any lookup in the tables depends on that call having happened first.
 * Every start value written here is a number from 0 to 95, inside the range that the ScanState
 * constants name.
 */
namespace CyviNix.SyveVio
{
internal partial class QueryScanner3 : CyviNix.SyveVio.BaseScanner {
    /// <summary>
    /// 65536 equals the number of distinct UTF-16 char values, 0 through 65535.
    /// </summary>
    public const int MaxCodePoint = 65536;
    public const int TableSizeA = 458;
    public const int TableSizeB = 458;
    public const int ScanState0 = 0;
    public const int ScanState1 = 1;
    public const int ScanState2 = 2;
    public const int ScanState3 = 3;
    public const int ScanState4 = 4;
    public const int ScanState5 = 5;
    public const int ScanState6 = 6;
    public const int ScanState7 = 7;
    public const int ScanState8 = 8;
    public const int ScanState9 = 9;
    public const int ScanState10 = 10;
    public const int ScanState11 = 11;
    public const int ScanState12 = 12;
    public const int ScanState13 = 13;
    public const int ScanState14 = 14;
    public const int ScanState15 = 15;
    public const int ScanState16 = 16;
    public const int ScanState17 = 17;
    public const int ScanState18 = 18;
    public const int ScanState19 = 19;
    public const int ScanState20 = 20;
    public const int ScanState21 = 21;
    public const int ScanState22 = 22;
    public const int ScanState23 = 23;
    public const int ScanState24 = 24;
    public const int ScanState25 = 25;
    public const int ScanState26 = 26;
    public const int ScanState27 = 27;
    public const int ScanState28 = 28;
    public const int ScanState29 = 29;
    public const int ScanState30 = 30;
    public const int ScanState31 = 31;
    public const int ScanState32 = 32;
    public const int ScanState33 = 33;
    public const int ScanState34 = 34;
    public const int ScanState35 = 35;
    public const int ScanState36 = 36;
    public const int ScanState37 = 37;
    public const int ScanState38 = 38;
    public const int ScanState39 = 39;
    public const int ScanState40 = 40;
    public const int ScanState41 = 41;
    public const int ScanState42 = 42;
    public const int ScanState43 = 43;
    public const int ScanState44 = 44;
    public const int ScanState45 = 45;
    public const int ScanState46 = 46;
    public const int ScanState47 = 47;
    public const int ScanState48 = 48;
    public const int ScanState49 = 49;
    public const int ScanState50 = 50;
    public const int ScanState51 = 51;
    public const int ScanState52 = 52;
    public const int ScanState53 = 53;
    public const int ScanState54 = 54;
    public const int ScanState55 = 55;
    public const int ScanState56 = 56;
    public const int ScanState57 = 57;
    public const int ScanState58 = 58;
    public const int ScanState59 = 59;
    public const int ScanState60 = 60;
    public const int ScanState61 = 61;
    public const int ScanState62 = 62;
    public const int ScanState63 = 63;
    public const int ScanState64 = 64;
    public const int ScanState65 = 65;
    public const int ScanState66 = 66;
    public const int ScanState67 = 67;
    public const int ScanState68 = 68;
    public const int ScanState69 = 69;
    public const int ScanState70 = 70;
    public const int ScanState71 = 71;
    public const int ScanState72 = 72;
    public const int ScanState73 = 73;
    public const int ScanState74 = 74;
    public const int ScanState75 = 75;
    public const int ScanState76 = 76;
    public const int ScanState77 = 77;
    public const int ScanState78 = 78;
    public const int ScanState79 = 79;
    public const int ScanState80 = 80;
    public const int ScanState81 = 81;
    public const int ScanState82 = 82;
    public const int ScanState83 = 83;
    public const int ScanState84 = 84;
    public const int ScanState85 = 85;
    public const int ScanState86 = 86;
    public const int ScanState87 = 87;
    public const int ScanState88 = 88;
    public const int ScanState89 = 89;
    public const int ScanState90 = 90;
    public const int ScanState91 = 91;
    public const int ScanState92 = 92;
    public const int ScanState93 = 93;
    public const int ScanState94 = 94;
    public const int ScanState95 = 95;
    public const int ScanState96 = 96;
    public const int ScanState97 = 97;
    public const int ScanState98 = 98;
    public const int ScanState99 = 99;
    public const int ScanState100 = 100;
    public const int ScanState101 = 101;
    public const int ScanState102 = 102;
    public const int ScanState103 = 103;
    public const int ScanState104 = 104;
    public const int ScanState105 = 105;
    public const int ScanState106 = 106;
    public const int ScanState107 = 107;
    public const int ScanState108 = 108;
    public const int ScanState109 = 109;
    public const int ScanState110 = 110;
    public const int ScanState111 = 111;
    public const int ScanState112 = 112;
    public const int ScanState113 = 113;
    public const int ScanState114 = 114;
    public const int ScanState115 = 115;
    public const int ScanState116 = 116;
    public const int ScanState117 = 117;
    public const int ScanState118 = 118;
    public const int ScanState119 = 119;
    public const int ScanState120 = 120;
    public const int ScanState121 = 121;
    public const int ScanState122 = 122;
    public const int ScanState123 = 123;
    public const int ScanState124 = 124;
    public const int ScanState125 = 125;
    public const int ScanState126 = 126;
    public const int ScanState127 = 127;
    public const int ScanState128 = 128;
    public const int ScanState129 = 129;
    public const int ScanState130 = 130;
    public const int ScanState131 = 131;
    public const int ScanState132 = 132;
    public const int ScanState133 = 133;
    public const int ScanState134 = 134;
    public const int ScanState135 = 135;
    public const int ScanState136 = 136;
    public const int ScanState137 = 137;
    public const int ScanState138 = 138;
    public const int ScanState139 = 139;
    public const int ScanState140 = 140;
    public const int ScanState141 = 141;
    public const int ScanState142 = 142;
    public const int ScanState143 = 143;
    public const int ScanState144 = 144;
    public const int ScanState145 = 145;
    public const int ScanState146 = 146;
    public const int ScanState147 = 147;
    public const int ScanState148 = 148;
    public const int ScanState149 = 149;
    public const int ScanState150 = 150;
    public const int ScanState151 = 151;
    public const int ScanState152 = 152;
    public const int ScanState153 = 153;
    public const int ScanState154 = 154;
    public const int ScanState155 = 155;
    public const int ScanState156 = 156;
    public const int ScanState157 = 157;
    public const int ScanState158 = 158;
    public const int ScanState159 = 159;
    public const int ScanState160 = 160;
    public const int ScanState161 = 161;
    public const int ScanState162 = 162;
    public const int ScanState163 = 163;
    public const int ScanState164 = 164;
    public const int ScanState165 = 165;
    public const int ScanState166 = 166;
    public const int ScanState167 = 167;
    public const int ScanState168 = 168;
    public const int ScanState169 = 169;
    public const int ScanState170 = 170;
    public const int ScanState171 = 171;
    public const int ScanState172 = 172;
    public const int ScanState173 = 173;
    public const int ScanState174 = 174;
    public const int ScanState175 = 175;
    public const int ScanState176 = 176;
    public const int ScanState177 = 177;
    public const int ScanState178 = 178;
    public const int ScanState179 = 179;
    public const int ScanState180 = 180;
    public const int ScanState181 = 181;
    public const int ScanState182 = 182;
    public const int ScanState183 = 183;
    public const int ScanState184 = 184;
    public const int ScanState185 = 185;
    public const int ScanState186 = 186;
    public const int ScanState187 = 187;
    public const int ScanState188 = 188;
    public const int ScanState189 = 189;
    public const int ScanState190 = 190;
    public const int ScanState191 = 191;
    public const int ScanState192 = 192;
    public const int ScanState193 = 193;
    public const int ScanState194 = 194;
    public const int ScanState195 = 195;
    public const int ScanState196 = 196;
    public const int ScanState197 = 197;
    public const int ScanState198 = 198;
    public const int ScanState199 = 199;
    public const int ScanState200 = 200;
    public const int ScanState201 = 201;
    public const int ScanState202 = 202;
    public const int ScanState203 = 203;
    public const int ScanState204 = 204;
    public const int ScanState205 = 205;
    public const int ScanState206 = 206;
    public const int ScanState207 = 207;
    public const int ScanState208 = 208;
    public const int ScanState209 = 209;
    /// <summary>
    /// Each character code is written at most once in this method, so reordering the assignments
    /// does not change the resulting tables. Codes 35 ('#'), 95 ('_'), the digits and letters other
    /// than 'n', and everything above 126 get no explicit start entry.
    /// </summary>
    public override void InitInternal() {
        // The range starts at 1, so code 0 is not marked as ignored. Codes 1 to 31 are the ASCII
        // control characters and 32 is the space.
        for (int ch = 1; ch <= 32; ch++) {
            ignore[ch] = true;
        }
        // Set before the per-character entries. Codes that get no explicit assignment below, such
        // as 'a' (97) or '#' (35), are left without their own start entry, while DefaultState is
        // 8.
        start.DefaultState = 8;
        // The same 1 to 32 range gets an explicit start value of 0, so whitespace and control
        // codes map to 0 and not to the default of 8.
        for (int ch = 1; ch <= 32; ch++) {
            start[ch] = 0;
        }
        // Single-character entries follow in ascending code order. '!' (33) maps to state 94 and
        // '"' (34) maps to 12. '$' (36) maps to 0, the same value as the ignored range.
        start[33] = 94;
        start[34] = 12;
        start[36] = 0;
        // '%' (37) maps to 90+2=92, '&' (38) to 90, and the single quote (39) to 17. The double
        // quote and the single quote therefore start in different states.
        start[37] = 92;
        start[38] = 90;
        start[39] = 17;
        // Paired brackets start in adjacent states: '(' (40) maps to 59 and ')' (41) to 60. Below,
        // '{' (123) maps to 64 and '}' (125) to 65, but '[' (91) maps to 9 while ']' (93) maps to
        // 0.
        start[40] = 59;
        start[41] = 60;
        // '*' (42) maps to 85, '+' (43) to 88, ',' (44) to 58, '-' (45) to 89, '.' (46) to 82 and
        // '/' (47) to 91.
        start[42] = 85;
        start[43] = 88;
        start[44] = 58;
        start[45] = 89;
        start[46] = 82;
        start[47] = 91;
        // '0' (48) starts in state 46, while '1' through '9' (49 to 57) all share state 45. A
        // number that begins with zero therefore takes a separate path from its first character.
        // For example, "07" enters state 46 and "70" enters state 45.
        start[48] = 46;
        for (int ch = 49; ch <= 57; ch++) {
            start[ch] = 45;
        }
        // ':' (58) maps to 84, ';' (59) to 57, '<' (60) to 93, '=' (61) to 61, '>' (62) to 95, '?'
        // (63) to 83 and '@' (64) to 48.
        start[58] = 84;
        start[59] = 57;
        start[60] = 93;
        start[61] = 61;
        start[62] = 95;
        start[63] = 83;
        start[64] = 48;
        // Across codes 91 to 96, '[' maps to 9 and '^' (94) to 86. The backslash (92), ']' (93)
        // and the backtick (96) map to 0, the same value as whitespace. '_' (95) is not assigned.
        start[91] = 9;
        start[92] = 0;
        start[93] = 0;
        start[94] = 86;
        start[96] = 0;
        // 'n' (110) is the only letter given its own start state, 47. Every other upper- or
        // lower-case letter has no explicit entry.
        start[110] = 47;
        // '{' (123) maps to 64, '|' (124) to 87, '}' (125) to 65 and '~' (126) to 62. Code 126 is
        // the highest one this method assigns.
        start[123] = 64;
        start[124] = 87;
        start[125] = 65;
        start[126] = 62;
    }
}
}
