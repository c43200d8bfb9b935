using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

/// <summary>
/// Scanner for SQL query text. InitInternal fills the two per-character tables that BaseScanner
/// reads before each token: ignore, for characters skipped between tokens, and start, for the state
/// where a token begins.
/// </summary>
internal partial class TeradataScanner : BaseScanner
{
    /// <summary>
    /// 65536 is the number of distinct UTF-16 code units, so any C# char value from 0 to 65535 can
    /// index a table of this size.
    /// </summary>
    public const int CharCeiling = 65536;    
    /// <summary>
    /// Kept equal to TokenLimit. State numbers used in the start table below must stay under this
    /// bound.
    /// </summary>
    public const int StateLimit = 553;
    public const int TokenLimit = 553;
    /// <summary>
    /// These constants only give names to the numbers 0 through 483. The start table below uses
    /// integer literals rather than these names, so renumbering a constant does not change which
    /// state a character leads to.
    /// </summary>
    public const int State0 = 0;
    public const int State1 = 1;
    public const int State2 = 2;
    public const int State3 = 3;
    public const int State4 = 4;
    public const int State5 = 5;
    public const int State6 = 6;
    public const int State7 = 7;
    public const int State8 = 8;
    public const int State9 = 9;
    public const int State10 = 10;
    public const int State11 = 11;
    public const int State12 = 12;
    public const int State13 = 13;
    public const int State14 = 14;
    public const int State15 = 15;
    public const int State16 = 16;
    public const int State17 = 17;
    public const int State18 = 18;
    public const int State19 = 19;
    public const int State20 = 20;
    public const int State21 = 21;
    public const int State22 = 22;
    public const int State23 = 23;
    public const int State24 = 24;
    public const int State25 = 25;
    public const int State26 = 26;
    public const int State27 = 27;
    public const int State28 = 28;
    public const int State29 = 29;
    public const int State30 = 30;
    public const int State31 = 31;
    public const int State32 = 32;
    public const int State33 = 33;
    public const int State34 = 34;
    public const int State35 = 35;
    public const int State36 = 36;
    public const int State37 = 37;
    public const int State38 = 38;
    public const int State39 = 39;
    public const int State40 = 40;
    public const int State41 = 41;
    public const int State42 = 42;
    public const int State43 = 43;
    public const int State44 = 44;
    public const int State45 = 45;
    public const int State46 = 46;
    public const int State47 = 47;
    public const int State48 = 48;
    public const int State49 = 49;
    public const int State50 = 50;
    public const int State51 = 51;
    public const int State52 = 52;
    public const int State53 = 53;
    public const int State54 = 54;
    public const int State55 = 55;
    public const int State56 = 56;
    public const int State57 = 57;
    public const int State58 = 58;
    public const int State59 = 59;
    public const int State60 = 60;
    public const int State61 = 61;
    public const int State62 = 62;
    public const int State63 = 63;
    public const int State64 = 64;
    public const int State65 = 65;
    public const int State66 = 66;
    public const int State67 = 67;
    public const int State68 = 68;
    public const int State69 = 69;
    public const int State70 = 70;
    public const int State71 = 71;
    public const int State72 = 72;
    public const int State73 = 73;
    public const int State74 = 74;
    public const int State75 = 75;
    public const int State76 = 76;
    public const int State77 = 77;
    public const int State78 = 78;
    public const int State79 = 79;
    public const int State80 = 80;
    public const int State81 = 81;
    public const int State82 = 82;
    public const int State83 = 83;
    public const int State84 = 84;
    public const int State85 = 85;
    public const int State86 = 86;
    public const int State87 = 87;
    public const int State88 = 88;
    public const int State89 = 89;
    public const int State90 = 90;
    public const int State91 = 91;
    public const int State92 = 92;
    public const int State93 = 93;
    public const int State94 = 94;
    public const int State95 = 95;
    public const int State96 = 96;
    public const int State97 = 97;
    public const int State98 = 98;
    public const int State99 = 99;
    public const int State100 = 100;
    public const int State101 = 101;
    public const int State102 = 102;
    public const int State103 = 103;
    public const int State104 = 104;
    public const int State105 = 105;
    public const int State106 = 106;
    public const int State107 = 107;
    public const int State108 = 108;
    public const int State109 = 109;
    public const int State110 = 110;
    public const int State111 = 111;
    public const int State112 = 112;
    public const int State113 = 113;
    public const int State114 = 114;
    public const int State115 = 115;
    public const int State116 = 116;
    public const int State117 = 117;
    public const int State118 = 118;
    public const int State119 = 119;
    public const int State120 = 120;
    public const int State121 = 121;
    public const int State122 = 122;
    public const int State123 = 123;
    public const int State124 = 124;
    public const int State125 = 125;
    public const int State126 = 126;
    public const int State127 = 127;
    public const int State128 = 128;
    public const int State129 = 129;
    public const int State130 = 130;
    public const int State131 = 131;
    public const int State132 = 132;
    public const int State133 = 133;
    public const int State134 = 134;
    public const int State135 = 135;
    public const int State136 = 136;
    public const int State137 = 137;
    public const int State138 = 138;
    public const int State139 = 139;
    public const int State140 = 140;
    public const int State141 = 141;
    public const int State142 = 142;
    public const int State143 = 143;
    public const int State144 = 144;
    public const int State145 = 145;
    public const int State146 = 146;
    public const int State147 = 147;
    public const int State148 = 148;
    public const int State149 = 149;
    public const int State150 = 150;
    public const int State151 = 151;
    public const int State152 = 152;
    public const int State153 = 153;
    public const int State154 = 154;
    public const int State155 = 155;
    public const int State156 = 156;
    public const int State157 = 157;
    public const int State158 = 158;
    public const int State159 = 159;
    public const int State160 = 160;
    public const int State161 = 161;
    public const int State162 = 162;
    public const int State163 = 163;
    public const int State164 = 164;
    public const int State165 = 165;
    public const int State166 = 166;
    public const int State167 = 167;
    public const int State168 = 168;
    public const int State169 = 169;
    public const int State170 = 170;
    public const int State171 = 171;
    public const int State172 = 172;
    public const int State173 = 173;
    public const int State174 = 174;
    public const int State175 = 175;
    public const int State176 = 176;
    public const int State177 = 177;
    public const int State178 = 178;
    public const int State179 = 179;
    public const int State180 = 180;
    public const int State181 = 181;
    public const int State182 = 182;
    public const int State183 = 183;
    public const int State184 = 184;
    public const int State185 = 185;
    public const int State186 = 186;
    public const int State187 = 187;
    public const int State188 = 188;
    public const int State189 = 189;
    public const int State190 = 190;
    public const int State191 = 191;
    public const int State192 = 192;
    public const int State193 = 193;
    public const int State194 = 194;
    public const int State195 = 195;
    public const int State196 = 196;
    public const int State197 = 197;
    public const int State198 = 198;
    public const int State199 = 199;
    public const int State200 = 200;
    public const int State201 = 201;
    public const int State202 = 202;
    public const int State203 = 203;
    public const int State204 = 204;
    public const int State205 = 205;
    public const int State206 = 206;
    public const int State207 = 207;
    public const int State208 = 208;
    public const int State209 = 209;
    public const int State210 = 210;
    public const int State211 = 211;
    public const int State212 = 212;
    public const int State213 = 213;
    public const int State214 = 214;
    public const int State215 = 215;
    public const int State216 = 216;
    public const int State217 = 217;
    public const int State218 = 218;
    public const int State219 = 219;
    public const int State220 = 220;
    public const int State221 = 221;
    public const int State222 = 222;
    public const int State223 = 223;
    public const int State224 = 224;
    public const int State225 = 225;
    public const int State226 = 226;
    public const int State227 = 227;
    public const int State228 = 228;
    public const int State229 = 229;
    public const int State230 = 230;
    public const int State231 = 231;
    public const int State232 = 232;
    public const int State233 = 233;
    public const int State234 = 234;
    public const int State235 = 235;
    public const int State236 = 236;
    public const int State237 = 237;
    public const int State238 = 238;
    public const int State239 = 239;
    public const int State240 = 240;
    public const int State241 = 241;
    public const int State242 = 242;
    public const int State243 = 243;
    public const int State244 = 244;
    public const int State245 = 245;
    public const int State246 = 246;
    public const int State247 = 247;
    public const int State248 = 248;
    public const int State249 = 249;
    public const int State250 = 250;
    public const int State251 = 251;
    public const int State252 = 252;
    public const int State253 = 253;
    public const int State254 = 254;
    public const int State255 = 255;
    public const int State256 = 256;
    public const int State257 = 257;
    public const int State258 = 258;
    public const int State259 = 259;
    public const int State260 = 260;
    public const int State261 = 261;
    public const int State262 = 262;
    public const int State263 = 263;
    public const int State264 = 264;
    public const int State265 = 265;
    public const int State266 = 266;
    public const int State267 = 267;
    public const int State268 = 268;
    public const int State269 = 269;
    public const int State270 = 270;
    public const int State271 = 271;
    public const int State272 = 272;
    public const int State273 = 273;
    public const int State274 = 274;
    public const int State275 = 275;
    public const int State276 = 276;
    public const int State277 = 277;
    public const int State278 = 278;
    public const int State279 = 279;
    public const int State280 = 280;
    public const int State281 = 281;
    public const int State282 = 282;
    public const int State283 = 283;
    public const int State284 = 284;
    public const int State285 = 285;
    public const int State286 = 286;
    public const int State287 = 287;
    public const int State288 = 288;
    public const int State289 = 289;
    public const int State290 = 290;
    public const int State291 = 291;
    public const int State292 = 292;
    public const int State293 = 293;
    public const int State294 = 294;
    public const int State295 = 295;
    public const int State296 = 296;
    public const int State297 = 297;
    public const int State298 = 298;
    public const int State299 = 299;
    public const int State300 = 300;
    public const int State301 = 301;
    public const int State302 = 302;
    public const int State303 = 303;
    public const int State304 = 304;
    public const int State305 = 305;
    public const int State306 = 306;
    public const int State307 = 307;
    public const int State308 = 308;
    public const int State309 = 309;
    public const int State310 = 310;
    public const int State311 = 311;
    public const int State312 = 312;
    public const int State313 = 313;
    public const int State314 = 314;
    public const int State315 = 315;
    public const int State316 = 316;
    public const int State317 = 317;
    public const int State318 = 318;
    public const int State319 = 319;
    public const int State320 = 320;
    public const int State321 = 321;
    public const int State322 = 322;
    public const int State323 = 323;
    public const int State324 = 324;
    public const int State325 = 325;
    public const int State326 = 326;
    public const int State327 = 327;
    public const int State328 = 328;
    public const int State329 = 329;
    public const int State330 = 330;
    public const int State331 = 331;
    public const int State332 = 332;
    public const int State333 = 333;
    public const int State334 = 334;
    public const int State335 = 335;
    public const int State336 = 336;
    public const int State337 = 337;
    public const int State338 = 338;
    public const int State339 = 339;
    public const int State340 = 340;
    public const int State341 = 341;
    public const int State342 = 342;
    public const int State343 = 343;
    public const int State344 = 344;
    public const int State345 = 345;
    public const int State346 = 346;
    public const int State347 = 347;
    public const int State348 = 348;
    public const int State349 = 349;
    public const int State350 = 350;
    public const int State351 = 351;
    public const int State352 = 352;
    public const int State353 = 353;
    public const int State354 = 354;
    public const int State355 = 355;
    public const int State356 = 356;
    public const int State357 = 357;
    public const int State358 = 358;
    public const int State359 = 359;
    public const int State360 = 360;
    public const int State361 = 361;
    public const int State362 = 362;
    public const int State363 = 363;
    public const int State364 = 364;
    public const int State365 = 365;
    public const int State366 = 366;
    public const int State367 = 367;
    public const int State368 = 368;
    public const int State369 = 369;
    public const int State370 = 370;
    public const int State371 = 371;
    public const int State372 = 372;
    public const int State373 = 373;
    public const int State374 = 374;
    public const int State375 = 375;
    public const int State376 = 376;
    public const int State377 = 377;
    public const int State378 = 378;
    public const int State379 = 379;
    public const int State380 = 380;
    public const int State381 = 381;
    public const int State382 = 382;
    public const int State383 = 383;
    public const int State384 = 384;
    public const int State385 = 385;
    public const int State386 = 386;
    public const int State387 = 387;
    public const int State388 = 388;
    public const int State389 = 389;
    public const int State390 = 390;
    public const int State391 = 391;
    public const int State392 = 392;
    public const int State393 = 393;
    public const int State394 = 394;
    public const int State395 = 395;
    public const int State396 = 396;
    public const int State397 = 397;
    public const int State398 = 398;
    public const int State399 = 399;
    public const int State400 = 400;
    public const int State401 = 401;
    public const int State402 = 402;
    public const int State403 = 403;
    public const int State404 = 404;
    public const int State405 = 405;
    public const int State406 = 406;
    public const int State407 = 407;
    public const int State408 = 408;
    public const int State409 = 409;
    public const int State410 = 410;
    public const int State411 = 411;
    public const int State412 = 412;
    public const int State413 = 413;
    public const int State414 = 414;
    public const int State415 = 415;
    public const int State416 = 416;
    public const int State417 = 417;
    public const int State418 = 418;
    public const int State419 = 419;
    public const int State420 = 420;
    public const int State421 = 421;
    public const int State422 = 422;
    public const int State423 = 423;
    public const int State424 = 424;
    public const int State425 = 425;
    public const int State426 = 426;
    public const int State427 = 427;
    public const int State428 = 428;
    public const int State429 = 429;
    public const int State430 = 430;
    public const int State431 = 431;
    public const int State432 = 432;
    public const int State433 = 433;
    public const int State434 = 434;
    public const int State435 = 435;
    public const int State436 = 436;
    public const int State437 = 437;
    public const int State438 = 438;
    public const int State439 = 439;
    public const int State440 = 440;
    public const int State441 = 441;
    public const int State442 = 442;
    public const int State443 = 443;
    public const int State444 = 444;
    public const int State445 = 445;
    public const int State446 = 446;
    public const int State447 = 447;
    public const int State448 = 448;
    public const int State449 = 449;
    public const int State450 = 450;
    public const int State451 = 451;
    public const int State452 = 452;
    public const int State453 = 453;
    public const int State454 = 454;
    public const int State455 = 455;
    public const int State456 = 456;
    public const int State457 = 457;
    public const int State458 = 458;
    public const int State459 = 459;
    public const int State460 = 460;
    public const int State461 = 461;
    public const int State462 = 462;
    public const int State463 = 463;
    public const int State464 = 464;
    public const int State465 = 465;
    public const int State466 = 466;
    public const int State467 = 467;
    public const int State468 = 468;
    public const int State469 = 469;
    public const int State470 = 470;
    public const int State471 = 471;
    public const int State472 = 472;
    public const int State473 = 473;
    public const int State474 = 474;
    public const int State475 = 475;
    public const int State476 = 476;
    public const int State477 = 477;
    public const int State478 = 478;
    public const int State479 = 479;
    public const int State480 = 480;
    public const int State481 = 481;
    public const int State482 = 482;
    public const int State483 = 483;

    /// <summary>
    /// Static, so it is shared by every TeradataScanner instance. Nothing in this class assigns it.
    /// </summary>
    private static string[] LiteralNames;

    /// <summary>
    /// Runs as table setup. The ignore entries are written first and the start entries after them.
    /// Indexes are character codes, so each entry refers to the ASCII character with that code.
    /// </summary>
    public override void InitInternal()
    {
        // Codes 1 through 31 are the ASCII control characters, which include tab, line feed and
        // carriage return. Marking them ignored lets line breaks and indentation sit between
        // tokens. Code 0 is not set here, so the NUL character is not skipped by this table.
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

        // Code 32 is the space character. It is the last ignored entry, so the printable range
        // that follows is handled only through the start table.
        ignore[32] = true;

        // Any character with no explicit entry below falls back to state 0. This includes every
        // code above 126 and every gap in the ASCII range.
        start.DefaultState = 0;
        // Punctuation that can open an operator gets its own state each, such as '!' here, '<' and
        // '>' further down. Separate states let the scanner go on to read multi-character
        // operators such as "!=", "<=" or "<>" from that point.
        start[33] = 50;
        // A double quote starts state 9 and a single quote (code 39) starts state 15. The two
        // quote kinds therefore begin different token paths.
        start[34] = 9;
        // '#', '$' and '_' share state 8 with most lowercase letters. So an identifier-like token
        // may begin with any of them, not only with a letter.
        start[35] = 8;
        start[36] = 8;
        // From '%' through '/' each character has its own state. The one exception is '&' (code
        // 38), which has no entry and so falls to the default state.
        start[37] = 44;
        start[39] = 15;
        start[40] = 35;
        start[41] = 36;
        // '*' and '.' get separate states. This keeps a star token apart from a dot token when
        // names are qualified.
        start[42] = 58;
        start[43] = 39;
        start[44] = 18;
        start[45] = 40;
        start[46] = 57;
        start[47] = 43;
        // All ten digits, '0' through '9', share state 19. This is where numeric tokens begin.
        start[48] = 19;
        start[49] = 19;
        start[50] = 19;
        start[51] = 19;
        start[52] = 19;
        start[53] = 19;
        start[54] = 19;
        start[55] = 19;
        start[56] = 19;
        start[57] = 19;
        // The characters ':', ';', '<', '=', '>' and '?' each begin their own state. '@' (code 64)
        // has no entry.
        start[58] = 48;
        start[59] = 34;
        start[60] = 59;
        start[61] = 38;
        start[62] = 60;
        start[63] = 47;
        // Codes 65 through 90, the uppercase letters, have no entry. They fall to the default
        // state rather than to the letter state 8. Codes 91 through 93 are also absent.
        start[94] = 55;
        // The underscore joins the identifier start state 8.
        start[95] = 8;
        // Lowercase letters map to state 8. There are three exceptions: 'g' goes to 21, 'n' to 61
        // and 'u' to 20. Those letters begin their own paths, so they can branch away from plain
        // identifier scanning.
        start[97] = 8;
        start[98] = 8;
        start[99] = 8;
        start[100] = 8;
        start[101] = 8;
        start[102] = 8;
        // 'g' (code 103) leaves the shared letter state here.
        start[103] = 21;
        start[104] = 8;
        start[105] = 8;
        start[106] = 8;
        start[107] = 8;
        start[108] = 8;
        start[109] = 8;
        // 'n' (code 110) leaves the shared letter state here.
        start[110] = 61;
        start[111] = 8;
        start[112] = 8;
        start[113] = 8;
        start[114] = 8;
        start[115] = 8;
        start[116] = 8;
        // 'u' (code 117) leaves the shared letter state here.
        start[117] = 20;
        start[118] = 8;
        start[119] = 8;
        start[120] = 8;
        start[121] = 8;
        start[122] = 8;

        // '|' and '~' have their own states. '{' (123), '}' (125) and the backtick (96) have none
        // and use the default state.
        start[124] = 41;
        start[126] = 46;
    }
}
}
