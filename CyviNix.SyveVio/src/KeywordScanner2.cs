namespace CyviNix.SyveVio
{
/// <summary>
/// This is a dialect-specific scanner setup. All of its behavior lies in the constants and in the
/// character tables filled by InitInternal.
/// </summary>
internal partial class KeywordScanner2 : CyviNix.SyveVio.BaseScanner
{
    /// <summary>
    /// 65536 is the number of distinct values a .NET char can hold, 0 through 0xFFFF.
    /// </summary>
    public const int MaxCodeLimit = 65536;

    /// <summary>
    /// CodeLimit and CodeBound carry the same value, 596. Any code that compares against one of
    /// them gives the same result with the other.
    /// </summary>
    public const int CodeLimit = 596;

    public const int CodeBound = 596;

    /// <summary>
    /// Each CharCodeN constant equals N, from 0 up to 514. The name alone gives the value, so
    /// renumbering any of them would break that one-to-one reading.
    /// </summary>
    public const int CharCode0 = 0;

    public const int CharCode1 = 1;

    public const int CharCode2 = 2;

    public const int CharCode3 = 3;

    public const int CharCode4 = 4;

    public const int CharCode5 = 5;

    public const int CharCode6 = 6;

    public const int CharCode7 = 7;

    public const int CharCode8 = 8;

    public const int CharCode9 = 9;

    public const int CharCode10 = 10;

    public const int CharCode11 = 11;

    public const int CharCode12 = 12;

    public const int CharCode13 = 13;

    public const int CharCode14 = 14;

    public const int CharCode15 = 15;

    public const int CharCode16 = 16;

    public const int CharCode17 = 17;

    public const int CharCode18 = 18;

    public const int CharCode19 = 19;

    public const int CharCode20 = 20;

    public const int CharCode21 = 21;

    public const int CharCode22 = 22;

    public const int CharCode23 = 23;

    public const int CharCode24 = 24;

    public const int CharCode25 = 25;

    public const int CharCode26 = 26;

    public const int CharCode27 = 27;

    public const int CharCode28 = 28;

    public const int CharCode29 = 29;

    public const int CharCode30 = 30;

    public const int CharCode31 = 31;

    public const int CharCode32 = 32;

    public const int CharCode33 = 33;

    public const int CharCode34 = 34;

    public const int CharCode35 = 35;

    public const int CharCode36 = 36;

    public const int CharCode37 = 37;

    public const int CharCode38 = 38;

    public const int CharCode39 = 39;

    public const int CharCode40 = 40;

    public const int CharCode41 = 41;

    public const int CharCode42 = 42;

    public const int CharCode43 = 43;

    public const int CharCode44 = 44;

    public const int CharCode45 = 45;

    public const int CharCode46 = 46;

    public const int CharCode47 = 47;

    public const int CharCode48 = 48;

    public const int CharCode49 = 49;

    public const int CharCode50 = 50;

    public const int CharCode51 = 51;

    public const int CharCode52 = 52;

    public const int CharCode53 = 53;

    public const int CharCode54 = 54;

    public const int CharCode55 = 55;

    public const int CharCode56 = 56;

    public const int CharCode57 = 57;

    public const int CharCode58 = 58;

    public const int CharCode59 = 59;

    public const int CharCode60 = 60;

    public const int CharCode61 = 61;

    public const int CharCode62 = 62;

    public const int CharCode63 = 63;

    public const int CharCode64 = 64;

    public const int CharCode65 = 65;

    public const int CharCode66 = 66;

    public const int CharCode67 = 67;

    public const int CharCode68 = 68;

    public const int CharCode69 = 69;

    public const int CharCode70 = 70;

    public const int CharCode71 = 71;

    public const int CharCode72 = 72;

    public const int CharCode73 = 73;

    public const int CharCode74 = 74;

    public const int CharCode75 = 75;

    public const int CharCode76 = 76;

    public const int CharCode77 = 77;

    public const int CharCode78 = 78;

    public const int CharCode79 = 79;

    public const int CharCode80 = 80;

    public const int CharCode81 = 81;

    public const int CharCode82 = 82;

    public const int CharCode83 = 83;

    public const int CharCode84 = 84;

    public const int CharCode85 = 85;

    public const int CharCode86 = 86;

    public const int CharCode87 = 87;

    public const int CharCode88 = 88;

    public const int CharCode89 = 89;

    public const int CharCode90 = 90;

    public const int CharCode91 = 91;

    public const int CharCode92 = 92;

    public const int CharCode93 = 93;

    public const int CharCode94 = 94;

    public const int CharCode95 = 95;

    public const int CharCode96 = 96;

    public const int CharCode97 = 97;

    public const int CharCode98 = 98;

    public const int CharCode99 = 99;

    public const int CharCode100 = 100;

    public const int CharCode101 = 101;

    public const int CharCode102 = 102;

    public const int CharCode103 = 103;

    public const int CharCode104 = 104;

    public const int CharCode105 = 105;

    public const int CharCode106 = 106;

    public const int CharCode107 = 107;

    public const int CharCode108 = 108;

    public const int CharCode109 = 109;

    public const int CharCode110 = 110;

    public const int CharCode111 = 111;

    public const int CharCode112 = 112;

    public const int CharCode113 = 113;

    public const int CharCode114 = 114;

    public const int CharCode115 = 115;

    public const int CharCode116 = 116;

    public const int CharCode117 = 117;

    public const int CharCode118 = 118;

    public const int CharCode119 = 119;

    public const int CharCode120 = 120;

    public const int CharCode121 = 121;

    public const int CharCode122 = 122;

    public const int CharCode123 = 123;

    public const int CharCode124 = 124;

    public const int CharCode125 = 125;

    public const int CharCode126 = 126;

    public const int CharCode127 = 127;

    public const int CharCode128 = 128;

    public const int CharCode129 = 129;

    public const int CharCode130 = 130;

    public const int CharCode131 = 131;

    public const int CharCode132 = 132;

    public const int CharCode133 = 133;

    public const int CharCode134 = 134;

    public const int CharCode135 = 135;

    public const int CharCode136 = 136;

    public const int CharCode137 = 137;

    public const int CharCode138 = 138;

    public const int CharCode139 = 139;

    public const int CharCode140 = 140;

    public const int CharCode141 = 141;

    public const int CharCode142 = 142;

    public const int CharCode143 = 143;

    public const int CharCode144 = 144;

    public const int CharCode145 = 145;

    public const int CharCode146 = 146;

    public const int CharCode147 = 147;

    public const int CharCode148 = 148;

    public const int CharCode149 = 149;

    public const int CharCode150 = 150;

    public const int CharCode151 = 151;

    public const int CharCode152 = 152;

    public const int CharCode153 = 153;

    public const int CharCode154 = 154;

    public const int CharCode155 = 155;

    public const int CharCode156 = 156;

    public const int CharCode157 = 157;

    public const int CharCode158 = 158;

    public const int CharCode159 = 159;

    public const int CharCode160 = 160;

    public const int CharCode161 = 161;

    public const int CharCode162 = 162;

    public const int CharCode163 = 163;

    public const int CharCode164 = 164;

    public const int CharCode165 = 165;

    public const int CharCode166 = 166;

    public const int CharCode167 = 167;

    public const int CharCode168 = 168;

    public const int CharCode169 = 169;

    public const int CharCode170 = 170;

    public const int CharCode171 = 171;

    public const int CharCode172 = 172;

    public const int CharCode173 = 173;

    public const int CharCode174 = 174;

    public const int CharCode175 = 175;

    public const int CharCode176 = 176;

    public const int CharCode177 = 177;

    public const int CharCode178 = 178;

    public const int CharCode179 = 179;

    public const int CharCode180 = 180;

    public const int CharCode181 = 181;

    public const int CharCode182 = 182;

    public const int CharCode183 = 183;

    public const int CharCode184 = 184;

    public const int CharCode185 = 185;

    public const int CharCode186 = 186;

    public const int CharCode187 = 187;

    public const int CharCode188 = 188;

    public const int CharCode189 = 189;

    public const int CharCode190 = 190;

    public const int CharCode191 = 191;

    public const int CharCode192 = 192;

    public const int CharCode193 = 193;

    public const int CharCode194 = 194;

    public const int CharCode195 = 195;

    public const int CharCode196 = 196;

    public const int CharCode197 = 197;

    public const int CharCode198 = 198;

    public const int CharCode199 = 199;

    public const int CharCode200 = 200;

    public const int CharCode201 = 201;

    public const int CharCode202 = 202;

    public const int CharCode203 = 203;

    public const int CharCode204 = 204;

    public const int CharCode205 = 205;

    public const int CharCode206 = 206;

    public const int CharCode207 = 207;

    public const int CharCode208 = 208;

    public const int CharCode209 = 209;

    public const int CharCode210 = 210;

    public const int CharCode211 = 211;

    public const int CharCode212 = 212;

    public const int CharCode213 = 213;

    public const int CharCode214 = 214;

    public const int CharCode215 = 215;

    public const int CharCode216 = 216;

    public const int CharCode217 = 217;

    public const int CharCode218 = 218;

    public const int CharCode219 = 219;

    public const int CharCode220 = 220;

    public const int CharCode221 = 221;

    public const int CharCode222 = 222;

    public const int CharCode223 = 223;

    public const int CharCode224 = 224;

    public const int CharCode225 = 225;

    public const int CharCode226 = 226;

    public const int CharCode227 = 227;

    public const int CharCode228 = 228;

    public const int CharCode229 = 229;

    public const int CharCode230 = 230;

    public const int CharCode231 = 231;

    public const int CharCode232 = 232;

    public const int CharCode233 = 233;

    public const int CharCode234 = 234;

    public const int CharCode235 = 235;

    public const int CharCode236 = 236;

    public const int CharCode237 = 237;

    public const int CharCode238 = 238;

    public const int CharCode239 = 239;

    public const int CharCode240 = 240;

    public const int CharCode241 = 241;

    public const int CharCode242 = 242;

    public const int CharCode243 = 243;

    public const int CharCode244 = 244;

    public const int CharCode245 = 245;

    public const int CharCode246 = 246;

    public const int CharCode247 = 247;

    public const int CharCode248 = 248;

    public const int CharCode249 = 249;

    public const int CharCode250 = 250;

    public const int CharCode251 = 251;

    public const int CharCode252 = 252;

    public const int CharCode253 = 253;

    public const int CharCode254 = 254;

    public const int CharCode255 = 255;

    public const int CharCode256 = 256;

    public const int CharCode257 = 257;

    public const int CharCode258 = 258;

    public const int CharCode259 = 259;

    public const int CharCode260 = 260;

    public const int CharCode261 = 261;

    public const int CharCode262 = 262;

    public const int CharCode263 = 263;

    public const int CharCode264 = 264;

    public const int CharCode265 = 265;

    public const int CharCode266 = 266;

    public const int CharCode267 = 267;

    public const int CharCode268 = 268;

    public const int CharCode269 = 269;

    public const int CharCode270 = 270;

    public const int CharCode271 = 271;

    public const int CharCode272 = 272;

    public const int CharCode273 = 273;

    public const int CharCode274 = 274;

    public const int CharCode275 = 275;

    public const int CharCode276 = 276;

    public const int CharCode277 = 277;

    public const int CharCode278 = 278;

    public const int CharCode279 = 279;

    public const int CharCode280 = 280;

    public const int CharCode281 = 281;

    public const int CharCode282 = 282;

    public const int CharCode283 = 283;

    public const int CharCode284 = 284;

    public const int CharCode285 = 285;

    public const int CharCode286 = 286;

    public const int CharCode287 = 287;

    public const int CharCode288 = 288;

    public const int CharCode289 = 289;

    public const int CharCode290 = 290;

    public const int CharCode291 = 291;

    public const int CharCode292 = 292;

    public const int CharCode293 = 293;

    public const int CharCode294 = 294;

    public const int CharCode295 = 295;

    public const int CharCode296 = 296;

    public const int CharCode297 = 297;

    public const int CharCode298 = 298;

    public const int CharCode299 = 299;

    public const int CharCode300 = 300;

    public const int CharCode301 = 301;

    public const int CharCode302 = 302;

    public const int CharCode303 = 303;

    public const int CharCode304 = 304;

    public const int CharCode305 = 305;

    public const int CharCode306 = 306;

    public const int CharCode307 = 307;

    public const int CharCode308 = 308;

    public const int CharCode309 = 309;

    public const int CharCode310 = 310;

    public const int CharCode311 = 311;

    public const int CharCode312 = 312;

    public const int CharCode313 = 313;

    public const int CharCode314 = 314;

    public const int CharCode315 = 315;

    public const int CharCode316 = 316;

    public const int CharCode317 = 317;

    public const int CharCode318 = 318;

    public const int CharCode319 = 319;

    public const int CharCode320 = 320;

    public const int CharCode321 = 321;

    public const int CharCode322 = 322;

    public const int CharCode323 = 323;

    public const int CharCode324 = 324;

    public const int CharCode325 = 325;

    public const int CharCode326 = 326;

    public const int CharCode327 = 327;

    public const int CharCode328 = 328;

    public const int CharCode329 = 329;

    public const int CharCode330 = 330;

    public const int CharCode331 = 331;

    public const int CharCode332 = 332;

    public const int CharCode333 = 333;

    public const int CharCode334 = 334;

    public const int CharCode335 = 335;

    public const int CharCode336 = 336;

    public const int CharCode337 = 337;

    public const int CharCode338 = 338;

    public const int CharCode339 = 339;

    public const int CharCode340 = 340;

    public const int CharCode341 = 341;

    public const int CharCode342 = 342;

    public const int CharCode343 = 343;

    public const int CharCode344 = 344;

    public const int CharCode345 = 345;

    public const int CharCode346 = 346;

    public const int CharCode347 = 347;

    public const int CharCode348 = 348;

    public const int CharCode349 = 349;

    public const int CharCode350 = 350;

    public const int CharCode351 = 351;

    public const int CharCode352 = 352;

    public const int CharCode353 = 353;

    public const int CharCode354 = 354;

    public const int CharCode355 = 355;

    public const int CharCode356 = 356;

    public const int CharCode357 = 357;

    public const int CharCode358 = 358;

    public const int CharCode359 = 359;

    public const int CharCode360 = 360;

    public const int CharCode361 = 361;

    public const int CharCode362 = 362;

    public const int CharCode363 = 363;

    public const int CharCode364 = 364;

    public const int CharCode365 = 365;

    public const int CharCode366 = 366;

    public const int CharCode367 = 367;

    public const int CharCode368 = 368;

    public const int CharCode369 = 369;

    public const int CharCode370 = 370;

    public const int CharCode371 = 371;

    public const int CharCode372 = 372;

    public const int CharCode373 = 373;

    public const int CharCode374 = 374;

    public const int CharCode375 = 375;

    public const int CharCode376 = 376;

    public const int CharCode377 = 377;

    public const int CharCode378 = 378;

    public const int CharCode379 = 379;

    public const int CharCode380 = 380;

    public const int CharCode381 = 381;

    public const int CharCode382 = 382;

    public const int CharCode383 = 383;

    public const int CharCode384 = 384;

    public const int CharCode385 = 385;

    public const int CharCode386 = 386;

    public const int CharCode387 = 387;

    public const int CharCode388 = 388;

    public const int CharCode389 = 389;

    public const int CharCode390 = 390;

    public const int CharCode391 = 391;

    public const int CharCode392 = 392;

    public const int CharCode393 = 393;

    public const int CharCode394 = 394;

    public const int CharCode395 = 395;

    public const int CharCode396 = 396;

    public const int CharCode397 = 397;

    public const int CharCode398 = 398;

    public const int CharCode399 = 399;

    public const int CharCode400 = 400;

    public const int CharCode401 = 401;

    public const int CharCode402 = 402;

    public const int CharCode403 = 403;

    public const int CharCode404 = 404;

    public const int CharCode405 = 405;

    public const int CharCode406 = 406;

    public const int CharCode407 = 407;

    public const int CharCode408 = 408;

    public const int CharCode409 = 409;

    public const int CharCode410 = 410;

    public const int CharCode411 = 411;

    public const int CharCode412 = 412;

    public const int CharCode413 = 413;

    public const int CharCode414 = 414;

    public const int CharCode415 = 415;

    public const int CharCode416 = 416;

    public const int CharCode417 = 417;

    public const int CharCode418 = 418;

    public const int CharCode419 = 419;

    public const int CharCode420 = 420;

    public const int CharCode421 = 421;

    public const int CharCode422 = 422;

    public const int CharCode423 = 423;

    public const int CharCode424 = 424;

    public const int CharCode425 = 425;

    public const int CharCode426 = 426;

    public const int CharCode427 = 427;

    public const int CharCode428 = 428;

    public const int CharCode429 = 429;

    public const int CharCode430 = 430;

    public const int CharCode431 = 431;

    public const int CharCode432 = 432;

    public const int CharCode433 = 433;

    public const int CharCode434 = 434;

    public const int CharCode435 = 435;

    public const int CharCode436 = 436;

    public const int CharCode437 = 437;

    public const int CharCode438 = 438;

    public const int CharCode439 = 439;

    public const int CharCode440 = 440;

    public const int CharCode441 = 441;

    public const int CharCode442 = 442;

    public const int CharCode443 = 443;

    public const int CharCode444 = 444;

    public const int CharCode445 = 445;

    public const int CharCode446 = 446;

    public const int CharCode447 = 447;

    public const int CharCode448 = 448;

    public const int CharCode449 = 449;

    public const int CharCode450 = 450;

    public const int CharCode451 = 451;

    public const int CharCode452 = 452;

    public const int CharCode453 = 453;

    public const int CharCode454 = 454;

    public const int CharCode455 = 455;

    public const int CharCode456 = 456;

    public const int CharCode457 = 457;

    public const int CharCode458 = 458;

    public const int CharCode459 = 459;

    public const int CharCode460 = 460;

    public const int CharCode461 = 461;

    public const int CharCode462 = 462;

    public const int CharCode463 = 463;

    public const int CharCode464 = 464;

    public const int CharCode465 = 465;

    public const int CharCode466 = 466;

    public const int CharCode467 = 467;

    public const int CharCode468 = 468;

    public const int CharCode469 = 469;

    public const int CharCode470 = 470;

    public const int CharCode471 = 471;

    public const int CharCode472 = 472;

    public const int CharCode473 = 473;

    public const int CharCode474 = 474;

    public const int CharCode475 = 475;

    public const int CharCode476 = 476;

    public const int CharCode477 = 477;

    public const int CharCode478 = 478;

    public const int CharCode479 = 479;

    public const int CharCode480 = 480;

    public const int CharCode481 = 481;

    public const int CharCode482 = 482;

    public const int CharCode483 = 483;

    public const int CharCode484 = 484;

    public const int CharCode485 = 485;

    public const int CharCode486 = 486;

    public const int CharCode487 = 487;

    public const int CharCode488 = 488;

    public const int CharCode489 = 489;

    public const int CharCode490 = 490;

    public const int CharCode491 = 491;

    public const int CharCode492 = 492;

    public const int CharCode493 = 493;

    public const int CharCode494 = 494;

    public const int CharCode495 = 495;

    public const int CharCode496 = 496;

    public const int CharCode497 = 497;

    public const int CharCode498 = 498;

    public const int CharCode499 = 499;

    public const int CharCode500 = 500;

    public const int CharCode501 = 501;

    public const int CharCode502 = 502;

    public const int CharCode503 = 503;

    public const int CharCode504 = 504;

    public const int CharCode505 = 505;

    public const int CharCode506 = 506;

    public const int CharCode507 = 507;

    public const int CharCode508 = 508;

    public const int CharCode509 = 509;

    public const int CharCode510 = 510;

    public const int CharCode511 = 511;

    public const int CharCode512 = 512;

    public const int CharCode513 = 513;

    public const int CharCode514 = 514;

    /// <summary>
    /// This fills the base scanner's per-character tables: which codes are skipped, and which state
    /// a token begins in for each leading code. It writes only fixed indices from 1 to 125, so the
    /// tables must already hold at least 126 entries when this runs.
    /// </summary>
    public override void InitInternal()
    {
        // Codes 1 through 32 are the ASCII control characters plus space (32), and all are skipped
        // between tokens. Code 0 is never marked here, so it keeps whatever value the base scanner
        // gives it.
        this.ignore[1] = true;
        this.ignore[2] = true;
        this.ignore[3] = true;
        this.ignore[4] = true;
        this.ignore[5] = true;
        this.ignore[6] = true;
        this.ignore[7] = true;
        this.ignore[8] = true;
        this.ignore[9] = true;
        this.ignore[10] = true;
        this.ignore[11] = true;
        this.ignore[12] = true;
        this.ignore[13] = true;
        this.ignore[14] = true;
        this.ignore[15] = true;
        this.ignore[16] = true;
        this.ignore[17] = true;
        this.ignore[18] = true;
        this.ignore[19] = true;
        this.ignore[20] = true;
        this.ignore[21] = true;
        this.ignore[22] = true;
        this.ignore[23] = true;
        this.ignore[24] = true;
        this.ignore[25] = true;
        this.ignore[26] = true;
        this.ignore[27] = true;
        this.ignore[28] = true;
        this.ignore[29] = true;
        this.ignore[30] = true;
        this.ignore[31] = true;
        this.ignore[32] = true;
        // Any character code without its own entry below falls back to this state. That covers all
        // letters except the lowercase ones listed at the end, including every uppercase letter
        // and '#' and '$' (35, 36). Adding a letter-specific entry takes that letter out of this
        // shared path.
        this.start.DefaultState = 8;
        // The skipped range 1..32 is also mapped to start state 0. If this range changes, keep it
        // in step with the ignore entries above so both tables cover the same codes.
        this.start[1] = 0;
        this.start[2] = 0;
        this.start[3] = 0;
        this.start[4] = 0;
        this.start[5] = 0;
        this.start[6] = 0;
        this.start[7] = 0;
        this.start[8] = 0;
        this.start[9] = 0;
        this.start[10] = 0;
        this.start[11] = 0;
        this.start[12] = 0;
        this.start[13] = 0;
        this.start[14] = 0;
        this.start[15] = 0;
        this.start[16] = 0;
        this.start[17] = 0;
        this.start[18] = 0;
        this.start[19] = 0;
        this.start[20] = 0;
        this.start[21] = 0;
        this.start[22] = 0;
        this.start[23] = 0;
        this.start[24] = 0;
        this.start[25] = 0;
        this.start[26] = 0;
        this.start[27] = 0;
        this.start[28] = 0;
        this.start[29] = 0;
        this.start[30] = 0;
        this.start[31] = 0;
        this.start[32] = 0;
        // From here on, each printable ASCII code gets the state that begins its token. For
        // example, 33 is '!', 40 is '(', 41 is ')', 44 is ',' and 59 is ';'.
        this.start[33] = 91;
        // Code 34 is the double quote and code 39 is the single quote. Each has its own state, so
        // the two quote styles start separate token paths.
        this.start[34] = 9;
        // Code 37 ('%') gets its own state. Code 38 ('&') is sent to state 0 instead, the same
        // state as the skipped characters.
        this.start[37] = 78;
        this.start[38] = 0;
        this.start[39] = 14;
        this.start[40] = 68;
        this.start[41] = 69;
        this.start[42] = 70;
        // Code 43 ('+') and code 45 ('-') start different states. A sign is therefore scanned as
        // its own token rather than as part of a number.
        this.start[43] = 73;
        this.start[44] = 41;
        this.start[45] = 74;
        // Code 46 ('.') has a state distinct from the digits. A leading dot is not merged into the
        // numeric path by this table.
        this.start[46] = 88;
        this.start[47] = 77;
        // The digits '0'..'9' (codes 48 to 57) all share one state. A new digit-like start
        // character must use the same value to be treated as a number.
        this.start[48] = 47;
        this.start[49] = 47;
        this.start[50] = 47;
        this.start[51] = 47;
        this.start[52] = 47;
        this.start[53] = 47;
        this.start[54] = 47;
        this.start[55] = 47;
        this.start[56] = 47;
        this.start[57] = 47;
        // Codes 58 to 64 are ':', ';', '<', '=', '>', '?' and '@', each mapped to its own state. A
        // change to one does not affect the others.
        this.start[58] = 53;
        this.start[59] = 67;
        this.start[60] = 90;
        this.start[61] = 71;
        this.start[62] = 92;
        this.start[63] = 89;
        this.start[64] = 52;
        // Codes 91 to 94 ('[', '\\', ']', '^') and 96 ('`') go to state 0, like the skipped
        // characters. Code 95 ('_') is not set here, so it falls to the default state.
        this.start[91] = 0;
        this.start[92] = 0;
        this.start[93] = 0;
        this.start[94] = 0;
        this.start[96] = 0;
        // Only these lowercase letters get their own states: 101 ('e'), 103 ('g'), 110 ('n'), 117
        // ('u') and 120 ('x'). Every other lowercase letter uses the default state. The matching
        // uppercase letters are not mapped, so they also use the default state rather than these
        // states.
        this.start[101] = 54;
        this.start[103] = 51;
        this.start[110] = 50;
        this.start[117] = 49;
        this.start[120] = 48;
        // Codes 123 to 125 are '{', '|' and '}'. Code 126 ('~') and everything above 125 are not
        // set and use the default state.
        this.start[123] = 79;
        this.start[124] = 75;
        this.start[125] = 80;
    }
}
}
