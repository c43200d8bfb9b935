/*
 * Fills the lookup tables of a table-driven scanner that moves through numbered states. The class
 * names the states 0 through 513 as constants, sets LastState and StateLimit both to 590 and
 * ExtendedFlag to 65536. InitInternal overrides a BaseScanner hook and writes two tables the class
 * inherits: ignore, where indices 1 to 32 are set to true, and start, where single indices are
 * given a state number. Within this class only InitInternal writes the entries of ignore and
 * start, so those tables hold these values only after it has run. Every start value it assigns
 * lies between 0 and 80.
 */
#region namespace inclusion directives
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{
#endregion


#region class CharStateScanner
internal partial class CharStateScanner : BaseScanner
{
    #region fields

	/// <summary>
	/// Equals 2 to the 16th power, one above the largest 16-bit value. As a bit flag it sits in bit
	/// 16, which no state number in this class uses, since all of them, up to 590, fit below 1024.
	/// </summary>
	public const int ExtendedFlag = 65536;
	/// <summary>
	/// LastState and StateLimit share the value 590, which is above State513, the highest named
	/// state. States 514 through 590 therefore have no named constant in this class.
	/// </summary>
	public const int LastState = 590;
	/// <summary>
	/// Because these are const, code that reads them has the literal value built in when it is
	/// compiled. A change here only reaches code that is compiled again.
	/// </summary>
	public const int StateLimit = 590;
	/// <summary>
	/// Each StateN constant has the value N, so State0 through State513 cover 0 to 513 in order
	/// with no gaps. State0's value, 0, is the value InitInternal stores for the most start
	/// entries.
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
	public const int State484 = 484;
	public const int State485 = 485;
	public const int State486 = 486;
	public const int State487 = 487;
	public const int State488 = 488;
	public const int State489 = 489;
	public const int State490 = 490;
	public const int State491 = 491;
	public const int State492 = 492;
	public const int State493 = 493;
	public const int State494 = 494;
	public const int State495 = 495;
	public const int State496 = 496;
	public const int State497 = 497;
	public const int State498 = 498;
	public const int State499 = 499;
	public const int State500 = 500;
	public const int State501 = 501;
	public const int State502 = 502;
	public const int State503 = 503;
	public const int State504 = 504;
	public const int State505 = 505;
	public const int State506 = 506;
	public const int State507 = 507;
	public const int State508 = 508;
	public const int State509 = 509;
	public const int State510 = 510;
	public const int State511 = 511;
	public const int State512 = 512;
	/// <summary>
	/// State513 is the highest named state. The start entries written below use no value above 80,
	/// so only the lowest part of this named range is reached by them.
	/// </summary>
	public const int State513 = 513;

	/// <summary>
	/// Static, so one array is shared by every instance of the class rather than each scanner
	/// holding its own. InitInternal does not read or write it.
	/// </summary>
	private static string[] keywords;

    #endregion

    #region methods

/// <summary>
/// Writes fixed entries into the inherited ignore and start tables and reads no input. Each call
/// writes the same values again, so calling it twice leaves those entries as they were after the
/// first call.
/// </summary>
public override void InitInternal()
{
  // The chained assignment evaluates from right to left, giving true to ignore[32] first and
  // passing the same value down to ignore[1]. As a result, indices 1 through 32 are all true, and
  // index 0 is not touched.
  this.ignore[1] =  this.ignore[2] =  this.ignore[3] = 
  this.ignore[4] =  this.ignore[5] =  this.ignore[6] = 
  this.ignore[7] =  this.ignore[8] =  this.ignore[9] = 
  this.ignore[10] =  this.ignore[11] =  this.ignore[12] = 
  this.ignore[13] =  this.ignore[14] =  this.ignore[15] = 
  this.ignore[16] =  this.ignore[17] =  this.ignore[18] = 
  this.ignore[19] =  this.ignore[20] =  this.ignore[21] = 
  this.ignore[22] =  this.ignore[23] =  this.ignore[24] = 
  this.ignore[25] =  this.ignore[26] =  this.ignore[27] = 
  this.ignore[28] =  this.ignore[29] =  this.ignore[30] = 
  this.ignore[31] =  this.ignore[32] = true;
  // DefaultState is set to 38 before any single entry is written. Indices that get no entry below
  // keep only this setting: 0, 35, 36, 64 through 90, 95, 97 through 100, 102 through 122, and
  // everything from 126 up.
  this.start.DefaultState = 38;
  // Indices 1 through 32, the same range marked in ignore above, all map to state 0. Every ignored
  // index therefore also has the start value 0.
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
  // Index 33 maps to state 79, the second highest start value set in this method, just below the
  // 80 given to index 62.
  this.start[33] = 79;
  // Index 34 maps to 39 and index 37 to 68. Indices 35 and 36 between them are given no entry.
  this.start[34] = 39;
  this.start[37] = 68;
  // Index 38 maps to state 0. The 38 stored in DefaultState above is a state value, not this
  // index, so the two are unrelated.
  this.start[38] = 0;
  // Index 39 maps to state 28. Together with the 8 at index 123, these are the only nonzero start
  // values below 30.
  this.start[39] = 28;
  // Indices 40, 41 and 42 map to the consecutive states 58, 59 and 60, so each of the three gets a
  // state of its own.
  this.start[40] = 58;
  this.start[41] = 59;
  this.start[42] = 60;
  // Index 43 maps to 63 and index 45 to 64, while index 44 between them maps to 31. Neighbouring
  // indices do not imply neighbouring states in this table.
  this.start[43] = 63;
  this.start[44] = 31;
  this.start[45] = 64;
  // Index 46 maps to 77 and index 47 to 67, so these two are not consecutive either.
  this.start[46] = 77;
  this.start[47] = 67;
  // Index 48 gets state 40, while indices 49 through 57 below all share 37. A lookup at 48
  // therefore yields a different state from a lookup at any of the next nine indices.
  this.start[48] = 40;
  // For example, start[53] and start[49] both hold 37. Once the lookup is done, the state alone
  // cannot tell which of these nine indices was read.
  this.start[49] = 37;
  this.start[50] = 37;
  this.start[51] = 37;
  this.start[52] = 37;
  this.start[53] = 37;
  this.start[54] = 37;
  this.start[55] = 37;
  this.start[56] = 37;
  this.start[57] = 37;
  // Indices 58 through 63 each get a separate state: 70, 57, 78, 61, 80 and 69. The 80 at index 62
  // is the highest start value assigned anywhere in this method.
  this.start[58] = 70;
  this.start[59] = 57;
  this.start[60] = 78;
  this.start[61] = 61;
  this.start[62] = 80;
  this.start[63] = 69;
  // Indices 91 through 94 and 96 map to state 0, the same value as the ignored range. ignore is
  // not set for them, so they share that start value without being marked in ignore. Index 95
  // between them gets no entry.
  this.start[91] = 0;
  this.start[92] = 0;
  this.start[93] = 0;
  this.start[94] = 0;
  this.start[96] = 0;
  // Index 101 is the only index from 64 through 122 given an explicit entry, here state 41. Its
  // neighbours 100 and 102 get no entry.
  this.start[101] = 41;
  // Index 123 maps to state 8, the lowest nonzero start value in this method.
  this.start[123] = 8;
  // Index 124 maps to 65, directly above the 64 given to index 45, so these two distant indices
  // hold adjacent states.
  this.start[124] = 65;
  // Index 125 is the highest index set, and it maps to 0. No index above 125 receives an entry, so
  // the start table holds nothing explicit past this point.
  this.start[125] = 0;
}

    #endregion
}
#endregion
}
