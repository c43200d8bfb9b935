/*
 * Splits SQL-like text into tokens. NextToken skips ignorable characters, tries the three comment
 * readers, then looks up the first character in the start table that InitInternal fills and calls
 * Step repeatedly until it returns FinalState with a kind set. Identifiers that began in state 8
 * are then matched case-insensitively against Keywords, and the parallel KeywordKinds array gives
 * each matching entry its kind. The reading position (ch, valCh, pos, line, lineStart, fBuffer) is
 * inherited state that NextCh advances. The block and line comment readers save that position and
 * restore it when a '/' or '-' turns out not to start a comment.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal class SqlScanner3 : BaseScanner
{
    public const int MaxCharValue = 65536;
    /// <summary>
    /// Has the same value, 411, as InvalidTokenKind, so callers cannot tell these two kinds apart
    /// by number.
    /// </summary>
    public const int UnknownKind = 411;
    /// <summary>
    /// Given by NextToken to a character whose start state is 0, and by Step to any sequence that
    /// stops before it forms a complete token, such as "0x" with no hex digit after it or an
    /// unclosed quote.
    /// </summary>
    public const int InvalidTokenKind = 411;
    /// <summary>
    /// Given when ch is -1 as NextToken begins a token.
    /// </summary>
    public const int EndOfInputKind = 0;
    public const int NumericStartState = 1;
    public const int RealLiteralKind = 2;
    public const int IntegerLiteralKind = 3;
    /// <summary>
    /// This is the kind Step gives to a plain identifier in state 8, before CheckLiteral may
    /// replace it with a keyword kind.
    /// </summary>
    public const int IdentifierKind = 4;
    public const int BacktickIdentifierKind = 5;
    public const int StringLiteralKind = 6;
    public const int HexLiteralKind = 7;
    public const int CharLiteralKind = 8;
    public const int BracketIdentifierKind = 9;
    public const int AtVariableKind = 10;
    public const int AtAtVariableKind = 11;
    /// <summary>
    /// Kinds 12 to 250 are the first 239 values that BuildKeywordKinds produces, so KeywordKindN is
    /// the kind CheckLiteral gives to Keywords[N − 12]. For example, Keywords[0] gets 12 and
    /// Keywords[238] gets 250.
    /// </summary>
    public const int KeywordKind12 = 12;
    public const int KeywordKind13 = 13;
    public const int KeywordKind14 = 14;
    public const int KeywordKind15 = 15;
    public const int KeywordKind16 = 16;
    public const int KeywordKind17 = 17;
    public const int KeywordKind18 = 18;
    public const int KeywordKind19 = 19;
    public const int KeywordKind20 = 20;
    public const int KeywordKind21 = 21;
    public const int KeywordKind22 = 22;
    public const int KeywordKind23 = 23;
    public const int KeywordKind24 = 24;
    public const int KeywordKind25 = 25;
    public const int KeywordKind26 = 26;
    public const int KeywordKind27 = 27;
    public const int KeywordKind28 = 28;
    public const int KeywordKind29 = 29;
    public const int KeywordKind30 = 30;
    public const int KeywordKind31 = 31;
    public const int KeywordKind32 = 32;
    public const int KeywordKind33 = 33;
    public const int KeywordKind34 = 34;
    public const int KeywordKind35 = 35;
    public const int KeywordKind36 = 36;
    public const int KeywordKind37 = 37;
    public const int KeywordKind38 = 38;
    public const int KeywordKind39 = 39;
    public const int KeywordKind40 = 40;
    public const int KeywordKind41 = 41;
    public const int KeywordKind42 = 42;
    public const int KeywordKind43 = 43;
    public const int KeywordKind44 = 44;
    public const int KeywordKind45 = 45;
    public const int KeywordKind46 = 46;
    public const int KeywordKind47 = 47;
    public const int KeywordKind48 = 48;
    public const int KeywordKind49 = 49;
    public const int KeywordKind50 = 50;
    public const int KeywordKind51 = 51;
    public const int KeywordKind52 = 52;
    public const int KeywordKind53 = 53;
    public const int KeywordKind54 = 54;
    public const int KeywordKind55 = 55;
    public const int KeywordKind56 = 56;
    public const int KeywordKind57 = 57;
    public const int KeywordKind58 = 58;
    public const int KeywordKind59 = 59;
    public const int KeywordKind60 = 60;
    public const int KeywordKind61 = 61;
    public const int KeywordKind62 = 62;
    public const int KeywordKind63 = 63;
    public const int KeywordKind64 = 64;
    public const int KeywordKind65 = 65;
    public const int KeywordKind66 = 66;
    public const int KeywordKind67 = 67;
    public const int KeywordKind68 = 68;
    public const int KeywordKind69 = 69;
    public const int KeywordKind70 = 70;
    public const int KeywordKind71 = 71;
    public const int KeywordKind72 = 72;
    public const int KeywordKind73 = 73;
    public const int KeywordKind74 = 74;
    public const int KeywordKind75 = 75;
    public const int KeywordKind76 = 76;
    public const int KeywordKind77 = 77;
    public const int KeywordKind78 = 78;
    public const int KeywordKind79 = 79;
    public const int KeywordKind80 = 80;
    public const int KeywordKind81 = 81;
    public const int KeywordKind82 = 82;
    public const int KeywordKind83 = 83;
    public const int KeywordKind84 = 84;
    public const int KeywordKind85 = 85;
    public const int KeywordKind86 = 86;
    public const int KeywordKind87 = 87;
    public const int KeywordKind88 = 88;
    public const int KeywordKind89 = 89;
    public const int KeywordKind90 = 90;
    public const int KeywordKind91 = 91;
    public const int KeywordKind92 = 92;
    public const int KeywordKind93 = 93;
    public const int KeywordKind94 = 94;
    public const int KeywordKind95 = 95;
    public const int KeywordKind96 = 96;
    public const int KeywordKind97 = 97;
    public const int KeywordKind98 = 98;
    public const int KeywordKind99 = 99;
    public const int KeywordKind100 = 100;
    public const int KeywordKind101 = 101;
    public const int KeywordKind102 = 102;
    public const int KeywordKind103 = 103;
    public const int KeywordKind104 = 104;
    public const int KeywordKind105 = 105;
    public const int KeywordKind106 = 106;
    public const int KeywordKind107 = 107;
    public const int KeywordKind108 = 108;
    public const int KeywordKind109 = 109;
    public const int KeywordKind110 = 110;
    public const int KeywordKind111 = 111;
    public const int KeywordKind112 = 112;
    public const int KeywordKind113 = 113;
    public const int KeywordKind114 = 114;
    public const int KeywordKind115 = 115;
    public const int KeywordKind116 = 116;
    public const int KeywordKind117 = 117;
    public const int KeywordKind118 = 118;
    public const int KeywordKind119 = 119;
    public const int KeywordKind120 = 120;
    public const int KeywordKind121 = 121;
    public const int KeywordKind122 = 122;
    public const int KeywordKind123 = 123;
    public const int KeywordKind124 = 124;
    public const int KeywordKind125 = 125;
    public const int KeywordKind126 = 126;
    public const int KeywordKind127 = 127;
    public const int KeywordKind128 = 128;
    public const int KeywordKind129 = 129;
    public const int KeywordKind130 = 130;
    public const int KeywordKind131 = 131;
    public const int KeywordKind132 = 132;
    public const int KeywordKind133 = 133;
    public const int KeywordKind134 = 134;
    public const int KeywordKind135 = 135;
    public const int KeywordKind136 = 136;
    public const int KeywordKind137 = 137;
    public const int KeywordKind138 = 138;
    public const int KeywordKind139 = 139;
    public const int KeywordKind140 = 140;
    public const int KeywordKind141 = 141;
    public const int KeywordKind142 = 142;
    public const int KeywordKind143 = 143;
    public const int KeywordKind144 = 144;
    public const int KeywordKind145 = 145;
    public const int KeywordKind146 = 146;
    public const int KeywordKind147 = 147;
    public const int KeywordKind148 = 148;
    public const int KeywordKind149 = 149;
    public const int KeywordKind150 = 150;
    public const int KeywordKind151 = 151;
    public const int KeywordKind152 = 152;
    public const int KeywordKind153 = 153;
    public const int KeywordKind154 = 154;
    public const int KeywordKind155 = 155;
    public const int KeywordKind156 = 156;
    public const int KeywordKind157 = 157;
    public const int KeywordKind158 = 158;
    public const int KeywordKind159 = 159;
    public const int KeywordKind160 = 160;
    public const int KeywordKind161 = 161;
    public const int KeywordKind162 = 162;
    public const int KeywordKind163 = 163;
    public const int KeywordKind164 = 164;
    public const int KeywordKind165 = 165;
    public const int KeywordKind166 = 166;
    public const int KeywordKind167 = 167;
    public const int KeywordKind168 = 168;
    public const int KeywordKind169 = 169;
    public const int KeywordKind170 = 170;
    public const int KeywordKind171 = 171;
    public const int KeywordKind172 = 172;
    public const int KeywordKind173 = 173;
    public const int KeywordKind174 = 174;
    public const int KeywordKind175 = 175;
    public const int KeywordKind176 = 176;
    public const int KeywordKind177 = 177;
    public const int KeywordKind178 = 178;
    public const int KeywordKind179 = 179;
    public const int KeywordKind180 = 180;
    public const int KeywordKind181 = 181;
    public const int KeywordKind182 = 182;
    public const int KeywordKind183 = 183;
    public const int KeywordKind184 = 184;
    public const int KeywordKind185 = 185;
    public const int KeywordKind186 = 186;
    public const int KeywordKind187 = 187;
    public const int KeywordKind188 = 188;
    public const int KeywordKind189 = 189;
    public const int KeywordKind190 = 190;
    public const int KeywordKind191 = 191;
    public const int KeywordKind192 = 192;
    public const int KeywordKind193 = 193;
    public const int KeywordKind194 = 194;
    public const int KeywordKind195 = 195;
    public const int KeywordKind196 = 196;
    public const int KeywordKind197 = 197;
    public const int KeywordKind198 = 198;
    public const int KeywordKind199 = 199;
    public const int KeywordKind200 = 200;
    public const int KeywordKind201 = 201;
    public const int KeywordKind202 = 202;
    public const int KeywordKind203 = 203;
    public const int KeywordKind204 = 204;
    public const int KeywordKind205 = 205;
    public const int KeywordKind206 = 206;
    public const int KeywordKind207 = 207;
    public const int KeywordKind208 = 208;
    public const int KeywordKind209 = 209;
    public const int KeywordKind210 = 210;
    public const int KeywordKind211 = 211;
    public const int KeywordKind212 = 212;
    public const int KeywordKind213 = 213;
    public const int KeywordKind214 = 214;
    public const int KeywordKind215 = 215;
    public const int KeywordKind216 = 216;
    public const int KeywordKind217 = 217;
    public const int KeywordKind218 = 218;
    public const int KeywordKind219 = 219;
    public const int KeywordKind220 = 220;
    public const int KeywordKind221 = 221;
    public const int KeywordKind222 = 222;
    public const int KeywordKind223 = 223;
    public const int KeywordKind224 = 224;
    public const int KeywordKind225 = 225;
    public const int KeywordKind226 = 226;
    public const int KeywordKind227 = 227;
    public const int KeywordKind228 = 228;
    public const int KeywordKind229 = 229;
    public const int KeywordKind230 = 230;
    public const int KeywordKind231 = 231;
    public const int KeywordKind232 = 232;
    public const int KeywordKind233 = 233;
    public const int KeywordKind234 = 234;
    public const int KeywordKind235 = 235;
    public const int KeywordKind236 = 236;
    public const int KeywordKind237 = 237;
    public const int KeywordKind238 = 238;
    public const int KeywordKind239 = 239;
    public const int KeywordKind240 = 240;
    public const int KeywordKind241 = 241;
    public const int KeywordKind242 = 242;
    public const int KeywordKind243 = 243;
    public const int KeywordKind244 = 244;
    public const int KeywordKind245 = 245;
    public const int KeywordKind246 = 246;
    public const int KeywordKind247 = 247;
    public const int KeywordKind248 = 248;
    public const int KeywordKind249 = 249;
    public const int KeywordKind250 = 250;
    /// <summary>
    /// Kinds 251 to 253 are set only by ReadBlockComment, ReadLineComment and ReadHashComment, and
    /// those tokens also have comment set to true.
    /// </summary>
    public const int BlockCommentKind = 251;
    public const int LineCommentKind = 252;
    public const int HashCommentKind = 253;

    /// <summary>
    /// Step returns this value to end the loop in NextToken. It is a separate use of -1 from the -1
    /// that NextToken uses as the start state at end of input.
    /// </summary>
    private const int FinalState = -1;
    /// <summary>
    /// This is the start table's default for every character that InitInternal does not map.
    /// Reaching it is what makes NextToken run the keyword lookup.
    /// </summary>
    private const int IdentifierStartState = 8;
    /// <summary>
    /// States from 56 up to 56 + FixedStateKinds.Length − 1, which is 82, are handled by the
    /// default branch of Step. Each takes its kind from FixedStateKinds[state − 56], so state 61
    /// yields 269.
    /// </summary>
    private const int FirstFixedState = 56;

    // Token kinds of the states 56 to 82, which accept without reading further
    private static readonly int[] FixedStateKinds =
    {
        254, 255, 257, 258, 268, 269, 271, 272, 273, 282, 283, 284, 285, 286,
        289, 290, 291, 292, 336, 339, 341, 399, 400, 402, 404, 405, 407
    };

    /// <summary>
    /// Holds 363 entries, the same count that BuildKeywordKinds produces, and each entry is paired
    /// with the kind at the same index. They are fetched through Keyword when the type is
    /// initialized. CheckLiteral compares them with a lowercased identifier using ==, so an entry
    /// can match only if it has no uppercase letters. When two entries are equal, the earlier index
    /// wins.
    /// </summary>
    private static readonly string[] Keywords =
    {
        Keyword(57796), Keyword(63304), Keyword(62284), Keyword(57501), Keyword(61777), Keyword(61881), Keyword(63388), Keyword(62648), Keyword(61593), Keyword(59218),
        Keyword(59906), Keyword(57984), Keyword(59577), Keyword(61913), Keyword(59945), Keyword(62455), Keyword(59869), Keyword(57976), Keyword(58069), Keyword(61830),
        Keyword(59578), Keyword(59496), Keyword(57869), Keyword(59971), Keyword(57886), Keyword(62868), Keyword(61744), Keyword(61813), Keyword(63420), Keyword(62101),
        Keyword(59087), Keyword(59853), Keyword(63646), Keyword(59081), Keyword(62682), Keyword(62909), Keyword(62207), Keyword(57599), Keyword(58856), Keyword(58049),
        Keyword(59562), Keyword(57756), Keyword(63293), Keyword(63334), Keyword(62483), Keyword(61109), Keyword(57622), Keyword(58176), Keyword(61335), Keyword(61866),
        Keyword(62503), Keyword(62419), Keyword(61996), Keyword(59602), Keyword(62789), Keyword(61538), Keyword(57581), Keyword(60295), Keyword(62947), Keyword(61304),
        Keyword(59268), Keyword(62525), Keyword(58477), Keyword(59939), Keyword(62041), Keyword(63565), Keyword(58070), Keyword(63624), Keyword(61353), Keyword(58836),
        Keyword(61180), Keyword(62237), Keyword(59133), Keyword(58845), Keyword(61982), Keyword(58808), Keyword(59856), Keyword(60767), Keyword(61878), Keyword(59712),
        Keyword(62396), Keyword(58589), Keyword(60523), Keyword(60631), Keyword(60273), Keyword(61263), Keyword(57875), Keyword(58477), Keyword(59022), Keyword(60667),
        Keyword(60886), Keyword(58444), Keyword(59725), Keyword(62097), Keyword(60577), Keyword(60712), Keyword(57976), Keyword(57783), Keyword(57629), Keyword(57471),
        Keyword(63694), Keyword(63254), Keyword(58938), Keyword(62781), Keyword(60173), Keyword(61372), Keyword(60026), Keyword(58190), Keyword(63075), Keyword(61341),
        Keyword(59891), Keyword(58952), Keyword(58765), Keyword(59393), Keyword(61787), Keyword(59595), Keyword(62324), Keyword(60439), Keyword(63742), Keyword(57844),
        Keyword(57693), Keyword(62708), Keyword(58155), Keyword(63451), Keyword(62559), Keyword(62224), Keyword(63033), Keyword(59328), Keyword(62030), Keyword(59081),
        Keyword(60301), Keyword(60910), Keyword(60084), Keyword(57811), Keyword(62396), Keyword(63544), Keyword(59673), Keyword(59870), Keyword(59246), Keyword(62693),
        Keyword(60306), Keyword(58761), Keyword(63017), Keyword(58260), Keyword(58280), Keyword(62870), Keyword(58810), Keyword(58772), Keyword(60508), Keyword(57760),
        Keyword(58445), Keyword(61136), Keyword(59095), Keyword(58004), Keyword(62987), Keyword(62690), Keyword(58028), Keyword(62099), Keyword(57913), Keyword(59345),
        Keyword(57923), Keyword(61651), Keyword(61612), Keyword(63455), Keyword(62325), Keyword(57987), Keyword(60287), Keyword(58823), Keyword(61673), Keyword(61366),
        Keyword(62973), Keyword(61259), Keyword(58480), Keyword(59708), Keyword(63317), Keyword(59521), Keyword(59594), Keyword(63327), Keyword(60536), Keyword(57904),
        Keyword(60905), Keyword(57771), Keyword(58305), Keyword(63292), Keyword(60063), Keyword(63408), Keyword(62087), Keyword(61878), Keyword(59598), Keyword(59057),
        Keyword(61560), Keyword(61275), Keyword(58699), Keyword(57556), Keyword(63022), Keyword(58958), Keyword(61655), Keyword(63707), Keyword(60541), Keyword(61710),
        Keyword(59249), Keyword(63422), Keyword(61098), Keyword(57630), Keyword(62832), Keyword(58949), Keyword(58756), Keyword(62842), Keyword(60559), Keyword(63454),
        Keyword(57571), Keyword(62447), Keyword(58837), Keyword(58620), Keyword(63549), Keyword(63716), Keyword(58124), Keyword(61590), Keyword(63124), Keyword(62853),
        Keyword(62291), Keyword(59895), Keyword(58438), Keyword(57889), Keyword(62989), Keyword(61286), Keyword(63578), Keyword(59546), Keyword(58853), Keyword(59256),
        Keyword(58363), Keyword(58815), Keyword(58733), Keyword(59827), Keyword(61768), Keyword(60486), Keyword(58052), Keyword(62696), Keyword(62835), Keyword(62092),
        Keyword(61811), Keyword(62807), Keyword(60891), Keyword(63388), Keyword(62435), Keyword(62569), Keyword(57415), Keyword(59797), Keyword(57892), Keyword(62534),
        Keyword(60264), Keyword(63273), Keyword(61901), Keyword(61224), Keyword(61938), Keyword(63283), Keyword(60658), Keyword(62833), Keyword(62929), Keyword(57760),
        Keyword(61816), Keyword(61564), Keyword(61521), Keyword(61666), Keyword(62198), Keyword(58574), Keyword(59699), Keyword(61050), Keyword(58792), Keyword(61115),
        Keyword(58864), Keyword(59716), Keyword(57917), Keyword(58162), Keyword(63233), Keyword(61627), Keyword(57908), Keyword(59724), Keyword(61263), Keyword(59046),
        Keyword(61343), Keyword(63367), Keyword(58104), Keyword(61737), Keyword(58381), Keyword(57451), Keyword(60059), Keyword(61522), Keyword(61564), Keyword(62284),
        Keyword(58382), Keyword(59209), Keyword(57623), Keyword(61649), Keyword(59383), Keyword(59227), Keyword(60674), Keyword(63667), Keyword(57813), Keyword(60959),
        Keyword(60101), Keyword(59550), Keyword(61541), Keyword(61467), Keyword(58443), Keyword(57961), Keyword(58624), Keyword(61432), Keyword(61421), Keyword(60416),
        Keyword(60598), Keyword(61787), Keyword(61360), Keyword(61747), Keyword(59970), Keyword(60317), Keyword(61216), Keyword(61715), Keyword(63429), Keyword(62483),
        Keyword(58144), Keyword(61175), Keyword(61961), Keyword(57646), Keyword(62813), Keyword(58364), Keyword(61104), Keyword(57462), Keyword(59387), Keyword(60202),
        Keyword(60661), Keyword(59651), Keyword(58359), Keyword(61292), Keyword(61601), Keyword(60234), Keyword(62375), Keyword(63365), Keyword(57684), Keyword(58069),
        Keyword(61625), Keyword(59043), Keyword(61613), Keyword(57424), Keyword(58001), Keyword(57508), Keyword(60513), Keyword(62164), Keyword(59869), Keyword(61264),
        Keyword(61442), Keyword(61984), Keyword(61398), Keyword(61806), Keyword(58858), Keyword(58926), Keyword(62164), Keyword(60005), Keyword(63462), Keyword(63303),
        Keyword(63718), Keyword(60660), Keyword(60451)
    };

    // Token kind of each entry of Keywords, in the same order
    private static readonly int[] KeywordKinds = BuildKeywordKinds();

    /// <summary>
    /// Passes id to ResourceStrings.GetInternedString with the same first argument for every entry
    /// and returns whatever string comes back.
    /// </summary>
    private static string Keyword(int id)
    {
        return ResourceStrings.GetInternedString("", id);
    }

    /// <summary>
    /// Expands the inclusive ranges in order into a flat list of 363 kinds, so Keywords[239] gets
    /// 256, Keywords[240] gets 259, and the last entry gets 410. The gaps between the ranges are
    /// 251–255, 257–258, 268–269, 271–273, 282–292, 336, 339, 341, 359 and 399–407. Each of them is
    /// a kind that the comment readers, FixedStateKinds or a Finish call in Step produce, so no
    /// keyword kind collides with them. If an entry is added to Keywords, a matching kind must be
    /// added here.
    /// </summary>
    private static int[] BuildKeywordKinds()
    {
        int[,] ranges =
        {
            { 12, 250 }, { 256, 256 }, { 259, 267 }, { 270, 270 }, { 274, 281 }, { 293, 335 },
            { 337, 338 }, { 340, 340 }, { 342, 358 }, { 360, 398 }, { 408, 410 }
        };

        List<int> kinds = new List<int>();
        // GetLength(0) is the number of range rows (11). Column 0 holds the first kind of a row
        // and column 1 holds the last.
        for (int i = 0; i < ranges.GetLength(0); i++)
        {
            for (int kind = ranges[i, 0]; kind <= ranges[i, 1]; kind++)
            {
                kinds.Add(kind);
            }
        }

        return kinds.ToArray();
    }

    /// <summary>
    /// Fills the tables that NextToken reads. Character codes 1 to 32 are marked as skippable, and
    /// the start state of each first character is chosen here.
    /// </summary>
    public override void InitInternal()
    {
        // Code 0 is not included, so when AllowSpaces is set, a NUL character is not skipped and
        // starts an identifier through the default state.
        for (int i = 1; i <= 32; i++)
        {
            ignore[i] = true;
        }

        // Every code not assigned below, including letters, digits-free symbols such as '$' and
        // '_', code 0 and every code from 127 up, starts state 8.
        start.DefaultState = IdentifierStartState;
        // Control characters and the space get state 0, which becomes InvalidTokenKind if they are
        // reached while AllowSpaces is off.
        for (int i = 1; i <= 32; i++)
        {
            start[i] = 0;
        }

        start[33] = 90;   // '!'
        start[34] = 12;   // '"'
        // '#' gives an invalid token only when AllowComments is off. When it is on, NextToken
        // sends it to ReadHashComment first.
        start[35] = 0;    // '#'
        start[37] = 69;   // '%'
        start[38] = 87;   // '&'
        start[39] = 17;   // '\''
        start[40] = 58;   // '('
        start[41] = 59;   // ')'
        start[42] = 60;   // '*'
        start[43] = 65;   // '+'
        start[44] = 57;   // ','
        start[45] = 66;   // '-'
        start[46] = 83;   // '.'
        start[47] = 68;   // '/'
        // A leading zero has its own state, 42, because only it can go on to 'x' for a hex
        // literal.
        start[48] = 42;   // '0'
        for (int i = 49; i <= 57; i++)
        {
            start[i] = 41;   // '1'..'9'
        }

        start[58] = 85;   // ':'
        start[59] = 56;   // ';'
        start[60] = 88;   // '<'
        start[61] = 64;   // '='
        start[62] = 89;   // '>'
        start[63] = 84;   // '?'
        start[64] = 43;   // '@'
        // Square brackets and the backslash cannot start any token.
        start[91] = 0;    // '['
        start[92] = 0;    // '\\'
        start[93] = 0;    // ']'
        start[94] = 72;   // '^'
        start[96] = 9;    // '`'
        start[123] = 74;  // '{'
        start[124] = 86;  // '|'
        start[125] = 75;  // '}'
        start[126] = 73;  // '~'
    }

    /// <summary>
    /// Lowercases a copy of the token text, so t.val keeps its original case. It then scans
    /// Keywords in order and, on the first equal entry, sets t.kind to the kind at the same index.
    /// If nothing matches, t.kind is left unchanged, which for NextToken means IdentifierKind.
    /// </summary>
    public override void CheckLiteral(Token t)
    {
        string value = t.val.ToLowerInvariant();
        for (int i = 0; i < Keywords.Length; i++)
        {
            if (value == Keywords[i])
            {
                t.kind = KeywordKinds[i];
                return;
            }
        }
    }

    /// <summary>
    /// Returns the shared static array, not a copy, in the order that KeywordKinds depends on.
    /// </summary>
    public override string[] GetKeywords()
    {
        return Keywords;
    }

    public override Token NextToken()
    {
        // Only codes 1 to 32 are marked as skippable, and the ch != -1 test keeps the end-of-input
        // value from being used as an index.
        if (AllowSpaces)
        {
            while (ch != -1 && ignore[ch])
            {
                NextCh();
            }
        }

        // The checks run in this order: '/' for a block comment, '-' for a line comment and '#'
        // for a hash comment. When a reader rewinds and returns null, ch is back to the character
        // it started on, so the later checks fail and the character is scanned as an ordinary
        // token.
        if (AllowComments)
        {
            Token comment = null;
            if (ch == '/')
            {
                comment = ReadBlockComment();
            }
            if (comment != null)
            {
                return comment;
            }
            if (ch == '-')
            {
                comment = ReadLineComment();
            }
            if (comment != null)
            {
                return comment;
            }
            if (ch == '#')
            {
                comment = ReadHashComment();
            }
            if (comment != null)
            {
                return comment;
            }
        }

        StringBuilder buffer = new StringBuilder();
        Token token = new Token();
        // Columns are 1-based. For example, with pos 17 and lineStart 10, col is 8.
        token.pos.pos = pos;
        token.pos.col = pos - lineStart + 1;
        token.pos.line = line;

        // The first character is appended and consumed before any state runs, so every Step case
        // sees the second character in ch. At end of input, valCh is appended as well, so the
        // end-of-input token still gets that one character as its value.
        int state = ch == -1 ? -1 : (int)start[ch];
        buffer.Append(valCh);
        NextCh();

        if (state == -1)
        {
            token.kind = EndOfInputKind;
        }
        else if (state == 0)
        {
            token.kind = InvalidTokenKind;
        }
        else
        {
            // Checked before the loop because the loop overwrites state with FinalState. Only
            // tokens that began in state 8 get the keyword lookup, so backtick-quoted names and
            // '?', ':' or '@' names never do.
            bool isIdentifier = state == IdentifierStartState;
            while (state != FinalState)
            {
                state = Step(state, buffer, token);
            }

            if (isIdentifier)
            {
                token.val = buffer.ToString();
                CheckLiteral(token);
                return token;
            }
        }

        token.val = buffer.ToString();
        return token;
    }

    /// <summary>
    /// Runs one state of the token automaton and returns the next state, or FinalState once the kind is set.
    /// </summary>
    private int Step(int state, StringBuilder buffer, Token token)
    {
        // Cases 1–7 and 41–55 scan numbers, 9–14 scan backtick and double-quoted text, 15–16 scan
        // hex, 17–19 and 44–48 scan single-quoted text, and 20–40 scan names after '?', ':' and
        // '@'. Cases 83–91 choose between single-character and multi-character operators.
        switch (state)
        {
            // This state is reached from a leading '.' followed by a digit. For example, ".5" goes
            // 83 → 1 and ends with kind 3, and ".5e2" goes on through states 2 and 4.
            case 1:
                TakeWhile(buffer, IsDigit);
                // Only a lowercase 'e' starts an exponent here and in every other number state, so
                // "1E5" is split into the number "1" and an identifier.
                if (ch == 'e') return Take(buffer, 2);
                return Finish(token, 3);
            // The exponent needs at least one digit, with an optional sign before it. So ".5e" and
            // ".5e+" end as InvalidTokenKind.
            case 2:
                if (IsDigit(ch)) return Take(buffer, 4);
                if (ch == '+' || ch == '-') return Take(buffer, 3);
                return Finish(token, InvalidTokenKind);
            case 3:
                if (IsDigit(ch)) return Take(buffer, 4);
                return Finish(token, InvalidTokenKind);
            case 4:
                TakeWhile(buffer, IsDigit);
                return Finish(token, 3);
            // This is the exponent of an integer reached from state 41 or 42. For example, "12e+5"
            // goes 41 → 5 → 6 → 7 and ends with kind 3.
            case 5:
                if (IsDigit(ch)) return Take(buffer, 7);
                if (ch == '+' || ch == '-') return Take(buffer, 6);
                return Finish(token, InvalidTokenKind);
            case 6:
                if (IsDigit(ch)) return Take(buffer, 7);
                return Finish(token, InvalidTokenKind);
            case 7:
                TakeWhile(buffer, IsDigit);
                return Finish(token, 3);
            // The first character is already in the buffer from NextToken. This case only extends
            // the identifier, and a NUL or any code from 127 up also counts as part of it.
            case 8:
                TakeWhile(buffer, IsIdentifierChar);
                return Finish(token, IdentifierKind);
            // A doubled backtick inside the quotes stays in the text and does not close it. For
            // example, "`a``b`" goes 9 → 10 → 11 → 10 and ends as BacktickIdentifierKind, with
            // both backticks kept in the value. If the input ends before the closing backtick, the
            // result is InvalidTokenKind.
            case 9:
                TakeUntil(buffer, '`');
                if (ch == '`') return Take(buffer, 10);
                return Finish(token, InvalidTokenKind);
            case 10:
                if (ch == '`') return Take(buffer, 11);
                return Finish(token, BacktickIdentifierKind);
            case 11:
                TakeUntil(buffer, '`');
                if (ch == '`') return Take(buffer, 10);
                return Finish(token, InvalidTokenKind);
            // This follows the same doubling rule as the backtick states, using '"'. A closed
            // string ends with StringLiteralKind.
            case 12:
                TakeUntil(buffer, '"');
                if (ch == '"') return Take(buffer, 13);
                return Finish(token, InvalidTokenKind);
            case 13:
                if (ch == '"') return Take(buffer, 14);
                return Finish(token, StringLiteralKind);
            case 14:
                TakeUntil(buffer, '"');
                if (ch == '"') return Take(buffer, 13);
                return Finish(token, InvalidTokenKind);
            // This is reached from "0x". Only lowercase 'a'–'f' count as hex digits, and at least
            // one is required, so "0x1f" gives HexLiteralKind and "0xg" gives InvalidTokenKind.
            case 15:
                if (IsHexDigit(ch)) return Take(buffer, 16);
                return Finish(token, InvalidTokenKind);
            case 16:
                TakeWhile(buffer, IsHexDigit);
                return Finish(token, HexLiteralKind);
            // IsQuotedChar stops at a quote, a backslash or end of input. A quote moves to 18,
            // where a second quote continues the literal. A backslash moves to 44.
            case 17:
                TakeWhile(buffer, IsQuotedChar);
                if (ch == '\'') return Take(buffer, 18);
                if (ch == '\\') return Take(buffer, 44);
                return Finish(token, InvalidTokenKind);
            // A quote right after the closing quote is a doubled quote. For example, "'it''s'"
            // goes 17 → 18 → 19 → 18 and ends as CharLiteralKind.
            case 18:
                if (ch == '\'') return Take(buffer, 19);
                return Finish(token, CharLiteralKind);
            case 19:
                TakeWhile(buffer, IsQuotedChar);
                if (ch == '\'') return Take(buffer, 18);
                if (ch == '\\') return Take(buffer, 45);
                return Finish(token, InvalidTokenKind);
            // States 20–26 scan the name after '?', either bare, in backticks or in double quotes.
            // All of them end with kind 9, and states 27–33 and 34–40 repeat the same pattern for
            // ':' (kind 10) and '@' (kind 11).
            case 20:
                TakeWhile(buffer, IsIdentifierChar);
                return Finish(token, 9);
            case 21:
                TakeUntil(buffer, '`');
                if (ch == '`') return Take(buffer, 22);
                return Finish(token, InvalidTokenKind);
            case 22:
                if (ch == '`') return Take(buffer, 23);
                return Finish(token, 9);
            case 23:
                TakeUntil(buffer, '`');
                if (ch == '`') return Take(buffer, 22);
                return Finish(token, InvalidTokenKind);
            case 24:
                TakeUntil(buffer, '"');
                if (ch == '"') return Take(buffer, 25);
                return Finish(token, InvalidTokenKind);
            case 25:
                if (ch == '"') return Take(buffer, 26);
                return Finish(token, 9);
            case 26:
                TakeUntil(buffer, '"');
                if (ch == '"') return Take(buffer, 25);
                return Finish(token, InvalidTokenKind);
            case 27:
                TakeWhile(buffer, IsIdentifierChar);
                return Finish(token, 10);
            case 28:
                TakeUntil(buffer, '`');
                if (ch == '`') return Take(buffer, 29);
                return Finish(token, InvalidTokenKind);
            case 29:
                if (ch == '`') return Take(buffer, 30);
                return Finish(token, 10);
            case 30:
                TakeUntil(buffer, '`');
                if (ch == '`') return Take(buffer, 29);
                return Finish(token, InvalidTokenKind);
            case 31:
                TakeUntil(buffer, '"');
                if (ch == '"') return Take(buffer, 32);
                return Finish(token, InvalidTokenKind);
            case 32:
                if (ch == '"') return Take(buffer, 33);
                return Finish(token, 10);
            case 33:
                TakeUntil(buffer, '"');
                if (ch == '"') return Take(buffer, 32);
                return Finish(token, InvalidTokenKind);
            case 34:
                TakeWhile(buffer, IsIdentifierChar);
                return Finish(token, 11);
            case 35:
                TakeUntil(buffer, '`');
                if (ch == '`') return Take(buffer, 36);
                return Finish(token, InvalidTokenKind);
            case 36:
                if (ch == '`') return Take(buffer, 37);
                return Finish(token, 11);
            case 37:
                TakeUntil(buffer, '`');
                if (ch == '`') return Take(buffer, 36);
                return Finish(token, InvalidTokenKind);
            case 38:
                TakeUntil(buffer, '"');
                if (ch == '"') return Take(buffer, 39);
                return Finish(token, InvalidTokenKind);
            case 39:
                if (ch == '"') return Take(buffer, 40);
                return Finish(token, 11);
            case 40:
                TakeUntil(buffer, '"');
                if (ch == '"') return Take(buffer, 39);
                return Finish(token, InvalidTokenKind);
            // This state is reached from '1'–'9', or from '0' followed by a digit. A bare integer
            // such as "42" ends with kind 2, while a fraction or exponent moves to states ending
            // with kind 3.
            case 41:
                TakeWhile(buffer, IsDigit);
                if (ch == '.') return Take(buffer, 46);
                if (ch == 'e') return Take(buffer, 5);
                return Finish(token, 2);
            case 42:
                if (IsDigit(ch)) return Take(buffer, 41);
                if (ch == '.') return Take(buffer, 46);
                if (ch == 'e') return Take(buffer, 5);
                // Only lowercase 'x' starts hex, so "0X1" ends as "0" with kind 2 and the scan
                // goes on from 'X'.
                if (ch == 'x') return Take(buffer, 15);
                return Finish(token, 2);
            // '@' itself is not an identifier character, so "@@x" gives "@" with kind 11, and the
            // next token starts at the second '@'.
            case 43:
                if (IsIdentifierChar(ch)) return Take(buffer, 34);
                if (ch == '`') return Take(buffer, 35);
                if (ch == '"') return Take(buffer, 38);
                return Finish(token, 11);
            // The backslashes are consumed first. If a quote follows, the case moves to 47, which
            // can either end the literal or continue it. For example, "'it\'s'" goes 17 → 44 → 47
            // → 17 → 18 and ends as CharLiteralKind.
            case 44:
                TakeWhile(buffer, c => c == '\\');
                if (IsQuotedChar(ch)) return Take(buffer, 17);
                if (ch == '\'') return Take(buffer, 47);
                return Finish(token, InvalidTokenKind);
            case 45:
                TakeWhile(buffer, c => c == '\\');
                if (IsQuotedChar(ch)) return Take(buffer, 19);
                if (ch == '\'') return Take(buffer, 48);
                return Finish(token, InvalidTokenKind);
            // A trailing dot is accepted, so "12." ends with kind 3 and "12.5e-3" goes 46 → 49 →
            // 51 → 55 → 54.
            case 46:
                if (IsDigit(ch)) return Take(buffer, 49);
                if (ch == 'e') return Take(buffer, 50);
                return Finish(token, 3);
            // Reached after a backslash and a quote. If the input stops here, the quote counts as
            // the closing one and the literal ends with CharLiteralKind. Any further quoted
            // characters continue it instead.
            case 47:
                if (IsQuotedChar(ch)) return Take(buffer, 17);
                if (ch == '\'') return Take(buffer, 48);
                if (ch == '\\') return Take(buffer, 44);
                return Finish(token, CharLiteralKind);
            case 48:
                TakeWhile(buffer, c => c == '\'');
                if (IsQuotedChar(ch)) return Take(buffer, 19);
                if (ch == '\\') return Take(buffer, 45);
                return Finish(token, CharLiteralKind);
            case 49:
                TakeWhile(buffer, IsDigit);
                if (ch == 'e') return Take(buffer, 51);
                return Finish(token, 3);
            case 50:
                if (IsDigit(ch)) return Take(buffer, 52);
                if (ch == '+' || ch == '-') return Take(buffer, 53);
                return Finish(token, InvalidTokenKind);
            case 51:
                if (IsDigit(ch)) return Take(buffer, 54);
                if (ch == '+' || ch == '-') return Take(buffer, 55);
                return Finish(token, InvalidTokenKind);
            case 52:
                TakeWhile(buffer, IsDigit);
                return Finish(token, 3);
            case 53:
                if (IsDigit(ch)) return Take(buffer, 52);
                return Finish(token, InvalidTokenKind);
            case 54:
                TakeWhile(buffer, IsDigit);
                return Finish(token, 3);
            case 55:
                if (IsDigit(ch)) return Take(buffer, 54);
                return Finish(token, InvalidTokenKind);
            // A lone '.' gives 359, ".*" goes through fixed state 61 to 269, and a following digit
            // starts a fractional number.
            case 83:
                if (IsDigit(ch)) return Take(buffer, 1);
                if (ch == '*') return Take(buffer, 61);
                return Finish(token, 359);
            case 84:
                if (IsIdentifierChar(ch)) return Take(buffer, 20);
                if (ch == '`') return Take(buffer, 21);
                if (ch == '"') return Take(buffer, 24);
                // "?=" goes to fixed state 76 and kind 341. Any other character after '?' ends it
                // as a bare kind 9 token.
                if (ch == '=') return Take(buffer, 76);
                return Finish(token, 9);
            case 85:
                if (IsIdentifierChar(ch)) return Take(buffer, 27);
                if (ch == '`') return Take(buffer, 28);
                if (ch == '"') return Take(buffer, 31);
                // ":=" goes to fixed state 67 and kind 284. A bare ':' ends with kind 10.
                if (ch == '=') return Take(buffer, 67);
                return Finish(token, 10);
            case 86:
                if (ch == '|') return Take(buffer, 62);
                return Finish(token, 287);
            case 87:
                if (ch == '&') return Take(buffer, 63);
                return Finish(token, 288);
            // "<" gives 403, "<<" gives 289, "<>" gives 399, "<=" gives 401, and "<=>" goes
            // through state 91 to fixed state 82 and kind 407.
            case 88:
                if (ch == '<') return Take(buffer, 70);
                if (ch == '>') return Take(buffer, 77);
                if (ch == '=') return Take(buffer, 91);
                return Finish(token, 403);
            // ">" gives 406, ">>" gives 290, and ">=" gives 404.
            case 89:
                if (ch == '>') return Take(buffer, 71);
                if (ch == '=') return Take(buffer, 80);
                return Finish(token, 406);
            // A lone '!' is InvalidTokenKind. Only "!=" (400), "!>" (402) and "!<" (405) are
            // accepted.
            case 90:
                if (ch == '=') return Take(buffer, 78);
                if (ch == '>') return Take(buffer, 79);
                if (ch == '<') return Take(buffer, 81);
                return Finish(token, InvalidTokenKind);
            case 91:
                if (ch == '>') return Take(buffer, 82);
                return Finish(token, 401);
            // These fixed states consume nothing more, because their one or two characters are
            // already in the buffer. A state outside 56–82 that has no case of its own returns
            // FinalState without setting a kind.
            default:
                if (state >= FirstFixedState && state < FirstFixedState + FixedStateKinds.Length)
                {
                    return Finish(token, FixedStateKinds[state - FirstFixedState]);
                }
                return FinalState;
        }
    }

    /// <summary>
    /// Called whenever ch is '/'. If the next character is '*', the reader consumes a block comment
    /// and returns it with its full text. Otherwise it rewinds to the '/' and returns null.
    /// </summary>
    protected Token ReadBlockComment()
    {
        Token token = new Token();
        token.kind = BlockCommentKind;
        token.pos.pos = pos;
        token.pos.col = pos - lineStart + 1;
        token.pos.line = line;
        token.comment = true;
        int level = 1;
        int startLine = line;
        StringBuilder buffer = new StringBuilder();
        buffer.Append(valCh);
        // These values are captured before NextCh, so that the position and the current character
        // can be put back if no '*' follows.
        int savedLineStart = lineStart;
        int savedPos = pos;
        int savedBufferPos = fBuffer.Pos;
        int savedCh = ch;
        char savedValCh = valCh;
        NextCh();
        if (ch == '*')
        {
            buffer.Append(valCh);
            NextCh();
            while (true)
            {
                if (ch == '*')
                {
                    buffer.Append(valCh);
                    NextCh();
                    if (ch == '/')
                    {
                        level--;
                        if (level == 0)
                        {
                            // oldEols is set to the number of lines the comment spanned, measured
                            // before the closing '/' is consumed.
                            oldEols = line - startLine;
                            buffer.Append(valCh);
                            NextCh();
                            token.val = buffer.ToString();
                            return token;
                        }
                        buffer.Append(valCh);
                        NextCh();
                    }
                }
                else if (ch == '/')
                {
                    buffer.Append(valCh);
                    NextCh();
                    if (ch == '*')
                    {
                        level++;
                        buffer.Append(valCh);
                        NextCh();
                    }
                }
                else
                {
                    // If the input ends inside the comment, null is returned without rewinding.
                    // The text read so far stays consumed, so NextToken goes on with ch at -1 and
                    // returns EndOfInputKind.
                    if (ch == -1)
                    {
                        return null;
                    }
                    buffer.Append(valCh);
                    NextCh();
                }
            }
        }

        // The character just read after the '/' is a carriage return. In that case, line is
        // stepped back and lineStart is put back to its saved value before the other fields are
        // rewound.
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
    /// Called whenever ch is '-'. A second '-' starts a comment that runs to the first CR or LF,
    /// and that character is included in the value. A single '-' rewinds and returns null, so it is
    /// scanned as an operator (kind 283).
    /// </summary>
    protected Token ReadLineComment()
    {
        Token token = new Token();
        token.kind = LineCommentKind;
        token.pos.pos = pos;
        token.pos.col = pos - lineStart + 1;
        token.pos.line = line;
        token.comment = true;
        // level starts at 1, so the first line break always brings it to 0 and ends the comment.
        int level = 1;
        int startLine = line;
        StringBuilder buffer = new StringBuilder();
        buffer.Append(valCh);
        int savedLineStart = lineStart;
        int savedPos = pos;
        int savedBufferPos = fBuffer.Pos;
        int savedCh = ch;
        char savedValCh = valCh;
        NextCh();
        if (ch == '-')
        {
            buffer.Append(valCh);
            NextCh();
            while (true)
            {
                if (ch == 13 || ch == 10)
                {
                    level--;
                    if (level == 0)
                    {
                        oldEols = line - startLine;
                        buffer.Append(valCh);
                        NextCh();
                        token.val = buffer.ToString();
                        return token;
                    }
                    buffer.Append(valCh);
                    NextCh();
                }
                else
                {
                    // If there is no line break before the input ends, null is returned with the
                    // text already consumed, as in ReadBlockComment.
                    if (ch == -1)
                    {
                        return null;
                    }
                    buffer.Append(valCh);
                    NextCh();
                }
            }
        }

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
    /// Called when ch is '#' and never rewinds, since '#' always starts a comment here. The comment
    /// ends only at a carriage return, code 13, which is included in the value. A line feed alone
    /// does not end it.
    /// </summary>
    protected Token ReadHashComment()
    {
        Token token = new Token();
        token.kind = HashCommentKind;
        token.pos.pos = pos;
        token.pos.col = pos - lineStart + 1;
        token.pos.line = line;
        token.comment = true;
        int level = 1;
        int startLine = line;
        StringBuilder buffer = new StringBuilder();
        buffer.Append(valCh);
        NextCh();
        while (true)
        {
            if (ch == 13)
            {
                level--;
                if (level == 0)
                {
                    oldEols = line - startLine;
                    buffer.Append(valCh);
                    NextCh();
                    token.val = buffer.ToString();
                    return token;
                }
                buffer.Append(valCh);
                NextCh();
            }
            else if (ch == -1)
            {
                // If the input ends before a carriage return, null is returned with the text
                // consumed. NextToken then goes on with ch at -1 and returns EndOfInputKind.
                return null;
            }
            else
            {
                buffer.Append(valCh);
                NextCh();
            }
        }
    }

    /// <summary>
    /// Appends the current character, advances, and returns nextState, so a Step case can move to
    /// another state in a single return.
    /// </summary>
    private int Take(StringBuilder buffer, int nextState)
    {
        buffer.Append(valCh);
        NextCh();
        return nextState;
    }

    /// <summary>
    /// Every predicate used with this method returns false for -1, so the loop stops at end of
    /// input.
    /// </summary>
    private void TakeWhile(StringBuilder buffer, Func<int, bool> predicate)
    {
        while (predicate(ch))
        {
            buffer.Append(valCh);
            NextCh();
        }
    }

    /// <summary>
    /// Stops before the terminator, leaving it in ch for the caller to test, or stops at end of
    /// input.
    /// </summary>
    private void TakeUntil(StringBuilder buffer, int terminator)
    {
        while (ch != terminator && ch != -1)
        {
            buffer.Append(valCh);
            NextCh();
        }
    }

    /// <summary>
    /// Sets the token's kind and returns FinalState, which ends the loop in NextToken.
    /// </summary>
    private static int Finish(Token token, int kind)
    {
        token.kind = kind;
        return FinalState;
    }

    private static bool IsDigit(int c)
    {
        return c >= '0' && c <= '9';
    }

    private static bool IsHexDigit(int c)
    {
        // Only lowercase letters are accepted, matching the lowercase 'x' check in state 42.
        return (c >= '0' && c <= '9') || (c >= 'a' && c <= 'f');
    }

    private static bool IsIdentifierChar(int c)
    {
        // A NUL character and every code from 127 to 65535 count as identifier characters, as do
        // '$', digits and '_'. Since -1 is excluded, end of input always ends an identifier.
        return c == 0 || c == '$' || (c >= '0' && c <= '9') || (c >= 'A' && c <= 'Z') || c == '_'
            || (c >= 'a' && c <= 'z') || (c >= 127 && c <= 65535);
    }

    // Any character of a single-quoted literal except the quote and the backslash
    private static bool IsQuotedChar(int c)
    {
        // The range includes control characters, CR and LF, so a single-quoted literal can span
        // lines. It excludes -1, code 39 (the quote) and code 92 (the backslash).
        return (c >= 0 && c <= 38) || (c >= 40 && c <= 91) || (c >= 93 && c <= 65535);
    }
}
}
