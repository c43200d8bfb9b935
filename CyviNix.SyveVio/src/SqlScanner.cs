/*
 * Turns SQL-like source text into tokens with a hand-written state machine over the reader state
 * held by BaseScanner (ch, valCh, pos, line, lineStart, fBuffer). NextToken relies on the ignore
 * and start tables that InitInternal fills, and indexes both with the current character code. Each
 * call skips ignored characters, lets ScanComment try a '--' comment, and records the start
 * position. It then picks a state from the first character and follows goto jumps between switch
 * cases, appending every consumed character to the token text. Identifier runs go through
 * CheckLiteral, which swaps in a keyword kind on a case-insensitive match, and GetKeywords exposes
 * the keyword spellings.
 */
using System;
using System.Text;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

/// <summary>
/// Token kinds are plain integers. 0 marks end of input, 2 is a digit-only number, 3 is a number
/// with a fraction or exponent, and 4 is an identifier before keyword lookup. 5 and 6 are double-
/// and single-quoted text, 7 to 9 are names after '?', ':' or '@', 10 and 11 are '.' and ','.
/// Higher numbers are operators and keywords.
/// </summary>
internal class SqlScanner : BaseScanner
{
  /// <summary>
  /// One past the highest UTF-16 code unit, 0xFFFF. The identifier test in NextToken accepts every
  /// code from '~' up to that limit.
  /// </summary>
  public const int MaxCharCode = 65536;
  /// <summary>
  /// Given to a token whose first character maps to state 0, or whose multi-character form is cut
  /// short, such as an unclosed quote, a lone '!' or a lone '|'.
  /// </summary>
  public const int ErrorKind = 278;
  /// <summary>
  /// Same value as ErrorKind, so a comparison against either constant matches the same tokens.
  /// </summary>
  public const int UnknownKind = 278;
  /// <summary>
  /// Numbered state names. NextToken's switch uses the bare numbers instead, and only ScanState176
  /// is read in this class, as the kind of comment tokens.
  /// </summary>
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
  /// <summary>
  /// No other path in this class yields kind 176, so comment tokens cannot be confused with tokens
  /// from NextToken or CheckLiteral.
  /// </summary>
  public const int ScanState176 = 176;

  /// <summary>
  /// start maps a first character to a NextToken state, and DefaultState 8 is the identifier state.
  /// Letters, '_', '$', '~' and codes above 125 get no slot of their own here.
  /// </summary>
  public override void InitInternal()
  {
    // Codes 1 to 32, the control characters and space, are skipped before a token when AllowSpaces
    // is set. Code 0 is not marked here and is instead accepted inside identifiers.
    ignore[1] = true; ignore[2] = true; ignore[3] = true; ignore[4] = true; ignore[5] = true; ignore[6] = true; ignore[7] = true; ignore[8] = true;
    ignore[9] = true; ignore[10] = true; ignore[11] = true; ignore[12] = true; ignore[13] = true; ignore[14] = true; ignore[15] = true; ignore[16] = true;
    ignore[17] = true; ignore[18] = true; ignore[19] = true; ignore[20] = true; ignore[21] = true; ignore[22] = true; ignore[23] = true; ignore[24] = true;
    ignore[25] = true; ignore[26] = true; ignore[27] = true; ignore[28] = true; ignore[29] = true; ignore[30] = true; ignore[31] = true; ignore[32] = true;
    // The same control characters and space also map to state 0. With AllowSpaces off, each one
    // comes back as a one-character ErrorKind token.
    start.DefaultState = 8; start[1] = 0; start[2] = 0; start[3] = 0; start[4] = 0; start[5] = 0; start[6] = 0; start[7] = 0;
    start[8] = 0; start[9] = 0; start[10] = 0; start[11] = 0; start[12] = 0; start[13] = 0; start[14] = 0; start[15] = 0;
    start[16] = 0; start[17] = 0; start[18] = 0; start[19] = 0; start[20] = 0; start[21] = 0; start[22] = 0; start[23] = 0;
    start[24] = 0; start[25] = 0; start[26] = 0; start[27] = 0; start[28] = 0; start[29] = 0; start[30] = 0; start[31] = 0;
    // '!' goes to 54, the double quote to 9, '%' to 49, the single quote to 12, '(' to 39 and ')'
    // to 40. '#' and '&' map to 0 and give ErrorKind.
    start[32] = 0; start[33] = 54; start[34] = 9; start[35] = 0; start[37] = 49; start[38] = 0; start[39] = 12; start[40] = 39;
    // '*' goes to 41, '+' to 44, ',' to 25, '-' to 45, '.' to 58 and '/' to 48. The digits, codes
    // 48 to 57, all start state 26.
    start[41] = 40; start[42] = 41; start[43] = 44; start[44] = 25; start[45] = 45; start[46] = 58; start[47] = 48; start[48] = 26;
    start[49] = 26; start[50] = 26; start[51] = 26; start[52] = 26; start[53] = 26; start[54] = 26; start[55] = 26; start[56] = 26;
    // ':' goes to 27, ';' to 38, '<' to 60, '=' to 42, '>' to 61, '?' to 59 and '@' to 28.
    start[57] = 26; start[58] = 27; start[59] = 38; start[60] = 60; start[61] = 42; start[62] = 61; start[63] = 59; start[64] = 28;
    // '[', backslash, ']', '^' and the backtick are errors. '{' goes to 50, '|' to 46 and '}' to
    // 51.
    start[91] = 0; start[92] = 0; start[93] = 0; start[94] = 0; start[96] = 0; start[123] = 50; start[124] = 46; start[125] = 51;
  }

  /// <summary>
  /// Matches on a lower-cased copy, so '_Select' and '_SELECT' both get kind 266. t.val keeps its
  /// original case, and text matching no case keeps the kind already set, 4 when called from
  /// NextToken.
  /// </summary>
  public override void CheckLiteral(Token t)
  {
    switch (t.val.ToLowerInvariant())
    {
      case "." : t.kind = 12; break;
      case ".." : t.kind = 13; break;
      case "=" : t.kind = 14; break;
      case "<" : t.kind = 15; break;
      case ">" : t.kind = 16; break;
      case "<>" : t.kind = 17; break;
      case "<=" : t.kind = 18; break;
      case ">=" : t.kind = 19; break;
      case "<<" : t.kind = 20; break;
      case ">>" : t.kind = 21; break;
      case "=~" : t.kind = 22; break;
      // Keyword spellings here begin with an underscore. Plain 'select' stays an identifier of
      // kind 4, while '_select' becomes 266.
      case "_abort" : t.kind = 23; break;
      case "_absolute" : t.kind = 24; break;
      case "_access" : t.kind = 25; break;
      case "_action" : t.kind = 26; break;
      case "_add" : t.kind = 27; break;
      case "_after" : t.kind = 28; break;
      case "_agent" : t.kind = 29; break;
      case "_aggregate" : t.kind = 30; break;
      case "_all" : t.kind = 31; break;
      case "_alter" : t.kind = 32; break;
      case "_ancestors" : t.kind = 33; break;
      case "_analyze" : t.kind = 34; break;
      case "_and" : t.kind = 35; break;
      case "_any" : t.kind = 36; break;
      case "_are" : t.kind = 37; break;
      case "_as" : t.kind = 38; break;
      case "_asc" : t.kind = 39; break;
      case "_assertion" : t.kind = 40; break;
      case "_at" : t.kind = 41; break;
      case "_attribute" : t.kind = 42; break;
      case "_authid" : t.kind = 43; break;
      case "_authorization" : t.kind = 44; break;
      case "_authorize" : t.kind = 45; break;
      case "_avg" : t.kind = 46; break;
      case "_batch" : t.kind = 47; break;
      case "_begin" : t.kind = 48; break;
      case "_between" : t.kind = 49; break;
      case "_binary_integer" : t.kind = 50; break;
      case "_binary_word" : t.kind = 51; break;
      case "_binary" : t.kind = 52; break;
      case "_bit" : t.kind = 53; break;
      case "_body" : t.kind = 54; break;
      case "_boolen" : t.kind = 55; break;
      case "_by" : t.kind = 56; break;
      case "_cache" : t.kind = 57; break;
      case "_cache_instances" : t.kind = 58; break;
      case "_cache_objects" : t.kind = 59; break;
      case "_cascade" : t.kind = 60; break;
      case "_case" : t.kind = 61; break;
      case "_char_base" : t.kind = 62; break;
      case "_char" : t.kind = 63; break;
      case "_character" : t.kind = 64; break;
      case "_chech" : t.kind = 65; break;
      case "_chr" : t.kind = 66; break;
      case "_cluster_probability" : t.kind = 67; break;
      case "_cluster_set" : t.kind = 68; break;
      case "_cluster" : t.kind = 69; break;
      case "_coalsce" : t.kind = 70; break;
      case "_collate" : t.kind = 71; break;
      case "_commit" : t.kind = 72; break;
      case "_compute" : t.kind = 73; break;
      case "_constant" : t.kind = 74; break;
      case "_constraint" : t.kind = 75; break;
      case "_count" : t.kind = 76; break;
      case "_cursor" : t.kind = 77; break;
      case "_create" : t.kind = 78; break;
      case "_cycle" : t.kind = 79; break;
      case "_database" : t.kind = 80; break;
      case "_database_size" : t.kind = 81; break;
      case "_datafile" : t.kind = 82; break;
      case "_date" : t.kind = 83; break;
      case "_day" : t.kind = 84; break;
      case "_deallocate_unused" : t.kind = 85; break;
      case "_dec" : t.kind = 86; break;
      case "_decimal" : t.kind = 87; break;
      case "_debug" : t.kind = 88; break;
      case "_declare" : t.kind = 89; break;
      case "_decode" : t.kind = 90; break;
      case "_default" : t.kind = 91; break;
      case "_deferrable" : t.kind = 92; break;
      case "_delete" : t.kind = 93; break;
      case "_desc" : t.kind = 94; break;
      case "_digits" : t.kind = 96; break;
      case "_dismount" : t.kind = 97; break;
      case "_distinctrow" : t.kind = 98; break;
      case "_distributed" : t.kind = 99; break;
      case "_do" : t.kind = 100; break;
      case "_double" : t.kind = 101; break;
      case "_drop" : t.kind = 102; break;
      case "_dump" : t.kind = 103; break;
      case "_each" : t.kind = 104; break;
      case "_else" : t.kind = 105; break;
      case "_elsif" : t.kind = 106; break;
      case "_end" : t.kind = 107; break;
      case "_escape" : t.kind = 108; break;
      case "_except" : t.kind = 109; break;
      case "_exception" : t.kind = 110; break;
      case "_exclusive" : t.kind = 111; break;
      case "_exec" : t.kind = 112; break;
      case "_execute" : t.kind = 113; break;
      case "_exists" : t.kind = 114; break;
      case "_exit" : t.kind = 115; break;
      case "_explain" : t.kind = 116; break;
      case "_extent" : t.kind = 117; break;
      case "_external" : t.kind = 118; break;
      case "_false" : t.kind = 119; break;
      case "_fetch" : t.kind = 120; break;
      case "_float" : t.kind = 121; break;
      case "_for" : t.kind = 122; break;
      case "_foreign" : t.kind = 123; break;
      case "_form" : t.kind = 124; break;
      case "_from" : t.kind = 125; break;
      case "_function" : t.kind = 126; break;
      case "_goto" : t.kind = 127; break;
      case "_grant" : t.kind = 128; break;
      case "_group" : t.kind = 129; break;
      case "_having" : t.kind = 130; break;
      case "_heap" : t.kind = 131; break;
      case "_hour" : t.kind = 132; break;
      case "_identified" : t.kind = 133; break;
      case "_identifier" : t.kind = 134; break;
      case "_if" : t.kind = 135; break;
      case "_immediate" : t.kind = 136; break;
      case "_in" : t.kind = 137; break;
      case "_index" : t.kind = 138; break;
      case "_inlist" : t.kind = 139; break;
      case "_inner" : t.kind = 140; break;
      case "_insert" : t.kind = 141; break;
      case "_instantiable" : t.kind = 142; break;
      case "_instead" : t.kind = 143; break;
      case "_int" : t.kind = 144; break;
      case "_integer" : t.kind = 145; break;
      case "_integrity" : t.kind = 146; break;
      case "_interface" : t.kind = 147; break;
      case "_intersect" : t.kind = 148; break;
      case "_interval" : t.kind = 149; break;
      case "_into" : t.kind = 150; break;
      case "_is" : t.kind = 151; break;
      case "_javas" : t.kind = 152; break;
      case "_join" : t.kind = 153; break;
      case "_key" : t.kind = 154; break;
      case "_last" : t.kind = 155; break;
      case "_left" : t.kind = 156; break;
      case "_length" : t.kind = 157; break;
      case "_library" : t.kind = 158; break;
      case "_like" : t.kind = 159; break;
      case "_like2" : t.kind = 160; break;
      case "_like4" : t.kind = 161; break;
      case "_likec" : t.kind = 162; break;
      case "_lock" : t.kind = 163; break;
      case "_long" : t.kind = 164; break;
      case "_loop" : t.kind = 165; break;
      case "_lower" : t.kind = 166; break;
      case "_lpad" : t.kind = 167; break;
      case "_ltrim" : t.kind = 168; break;
      case "_max" : t.kind = 169; break;
      case "_maxextents" : t.kind = 170; break;
      case "_members" : t.kind = 171; break;
      case "_merge" : t.kind = 172; break;
      case "_min" : t.kind = 173; break;
      case "_minextents" : t.kind = 174; break;
      case "_minus" : t.kind = 175; break;
      // The jump from 175 to 180 leaves 176 for comment tokens and 177 to 179 for ';', '(' and
      // ')', which NextToken assigns directly.
      case "_mod" : t.kind = 180; break;
      case "_month" : t.kind = 181; break;
      // Kinds 182 to 184 between these belong to '*', '=' and '.*' from NextToken.
      case "_natural" : t.kind = 185; break;
      case "_naturaln" : t.kind = 186; break;
      case "_nchar" : t.kind = 187; break;
      // 188 to 192 are '+', '-', '||', '/' and '%', and 194 is '{'. All are assigned in NextToken
      // rather than here.
      case "_nocache" : t.kind = 193; break;
      case "_normal" : t.kind = 195; break;
      case "_not" : t.kind = 196; break;
      case "_nowait" : t.kind = 197; break;
      // 198 is '}' and 200 is '?=', both set in NextToken, so a new keyword must avoid every
      // number NextToken already uses.
      case "_number" : t.kind = 199; break;
      case "_nvarchar2" : t.kind = 201; break;
      case "_nvl" : t.kind = 202; break;
      case "_of" : t.kind = 203; break;
      case "_off" : t.kind = 204; break;
      case "_offline" : t.kind = 205; break;
      case "_offset" : t.kind = 206; break;
      case "_on" : t.kind = 207; break;
      case "_online" : t.kind = 208; break;
      case "_only" : t.kind = 209; break;
      case "_open" : t.kind = 210; break;
      case "_operator" : t.kind = 211; break;
      case "_optimal" : t.kind = 212; break;
      case "_option" : t.kind = 213; break;
      case "_or" : t.kind = 214; break;
      case "_order" : t.kind = 215; break;
      case "_out" : t.kind = 216; break;
      case "_outer" : t.kind = 217; break;
      case "_over" : t.kind = 218; break;
      case "_overriding" : t.kind = 219; break;
      case "_own" : t.kind = 220; break;
      case "_package" : t.kind = 221; break;
      case "_parallel_enable" : t.kind = 222; break;
      case "_parallel" : t.kind = 223; break;
      case "_parameters" : t.kind = 224; break;
      case "_partition" : t.kind = 225; break;
      case "_pctfree" : t.kind = 226; break;
      case "_pctincrease" : t.kind = 227; break;
      case "_pctused" : t.kind = 228; break;
      case "_pkcs_5_padding" : t.kind = 229; break;
      case "_placing" : t.kind = 230; break;
      case "_positive" : t.kind = 231; break;
      case "_positiven" : t.kind = 232; break;
      case "_pragma" : t.kind = 233; break;
      case "_prior" : t.kind = 234; break;
      case "_private" : t.kind = 235; break;
      case "_privileges" : t.kind = 236; break;
      case "_procedure" : t.kind = 237; break;
      case "_preserve" : t.kind = 238; break;
      case "_public" : t.kind = 239; break;
      case "_raw" : t.kind = 240; break;
      case "_read" : t.kind = 241; break;
      case "_real" : t.kind = 242; break;
      case "_record" : t.kind = 243; break;
      case "_reference" : t.kind = 244; break;
      case "_references" : t.kind = 245; break;
      case "_replace" : t.kind = 246; break;
      case "_refrencing" : t.kind = 247; break;
      case "_relies_on" : t.kind = 248; break;
      case "_restrict" : t.kind = 249; break;
      case "_return" : t.kind = 250; break;
      case "_returning" : t.kind = 251; break;
      case "_reverse" : t.kind = 252; break;
      case "_revoke" : t.kind = 253; break;
      case "_rollback" : t.kind = 254; break;
      case "_row" : t.kind = 255; break;
      case "_rowid" : t.kind = 256; break;
      case "_row_number" : t.kind = 257; break;
      case "_rowtype" : t.kind = 258; break;
      case "_rpad" : t.kind = 259; break;
      case "_rtrim" : t.kind = 260; break;
      case "_run" : t.kind = 261; break;
      case "_savepoint" : t.kind = 262; break;
      case "_schema" : t.kind = 263; break;
      case "_secon" : t.kind = 264; break;
      case "_segment" : t.kind = 265; break;
      case "_select" : t.kind = 266; break;
      case "_separate" : t.kind = 267; break;
      case "_session" : t.kind = 268; break;
      case "_set" : t.kind = 269; break;
      case "_shared" : t.kind = 270; break;
      case "_show" : t.kind = 271; break;
    }
  }

  /// <summary>
  /// Keyword spellings in the same order as the CheckLiteral cases. The list is kept apart from
  /// that switch, so a keyword added to one must also be added to the other.
  /// </summary>
  private static string[] keywords = new string[] {".", "..", "=", "<", ">", "<>", "<=", ">=", "<<", ">>", "=~", "_abort", "_absolute", "_access", "_action", "_add", "_after", "_agent", "_aggregate", "_all", "_alter", "_ancestors", "_analyze", "_and", "_any", "_are", "_as", "_asc", "_assertion", "_at", "_attribute", "_authid", "_authorization", "_authorize", "_avg", "_batch", "_begin", "_between", "_binary_integer", "_binary_word", "_binary", "_bit", "_body", "_boolen", "_by", "_cache", "_cache_instances", "_cache_objects", "_cascade", "_case", "_char_base", "_char", "_character", "_chech", "_chr", "_cluster_probability", "_cluster_set", "_cluster", "_coalsce", "_collate", "_commit", "_compute", "_constant", "_constraint", "_count", "_cursor", "_create", "_cycle", "_database", "_database_size", "_datafile", "_date", "_day", "_deallocate_unused", "_dec", "_decimal", "_debug", "_declare", "_decode", "_default", "_deferrable", "_delete", "_desc", "_desc", "_digits", "_dismount", "_distinctrow", "_distributed", "_do", "_double", "_drop", "_dump", "_each", "_else", "_elsif", "_end", "_escape", "_except", "_exception", "_exclusive", "_exec", "_execute", "_exists", "_exit", "_explain", "_extent", "_external", "_false", "_fetch", "_float", "_for", "_foreign", "_form", "_from", "_function", "_goto", "_grant", "_group", "_having", "_heap", "_hour", "_identified", "_identifier", "_if", "_immediate", "_in", "_index", "_inlist", "_inner", "_insert", "_instantiable", "_instead", "_int", "_integer", "_integrity", "_interface", "_intersect", "_interval", "_into", "_is", "_javas", "_join", "_key", "_last", "_left", "_length", "_library", "_like", "_like2", "_like4", "_likec", "_lock", "_long", "_loop", "_lower", "_lpad", "_ltrim", "_max", "_maxextents", "_members", "_merge", "_min", "_minextents", "_minus", "_mod", "_month", "_natural", "_naturaln", "_nchar", "_nocache", "_normal", "_not", "_nowait", "_number", "_nvarchar2", "_nvl", "_of", "_off", "_offline", "_offset", "_on", "_online", "_only", "_open", "_operator", "_optimal", "_option", "_or", "_order", "_out", "_outer", "_over", "_overriding", "_own", "_package", "_parallel_enable", "_parallel", "_parameters", "_partition", "_pctfree", "_pctincrease", "_pctused", "_pkcs_5_padding", "_placing", "_positive", "_positiven", "_pragma", "_prior", "_private", "_privileges", "_procedure", "_preserve", "_public", "_raw", "_read", "_real", "_record", "_reference", "_references", "_replace", "_refrencing", "_relies_on", "_restrict", "_return", "_returning", "_reverse", "_revoke", "_rollback", "_row", "_rowid", "_row_number", "_rowtype", "_rpad", "_rtrim", "_run", "_savepoint", "_schema", "_secon", "_segment", "_select", "_separate", "_session", "_set", "_shared", "_show"};
  /// <summary>
  /// Returns the shared static array itself. A caller that writes into it changes the list for
  /// every scanner instance.
  /// </summary>
  public override string[] GetKeywords()
  {
    return keywords;
  }

  /// <summary>
  /// Unless input has ended, every call consumes at least one character, error tokens included, so
  /// repeated calls always move forward through the text.
  /// </summary>
  public override Token NextToken()
  {
    // The ch != -1 test stops skipping at end of input before ignore is indexed with -1.
    if (AllowSpaces)
    {
      while (ch != -1 && ignore[ch])
        NextCh();
    }
    // A '-' may open a '--' line comment. If it does not, ScanComment returns null after
    // rewinding, and the '-' is scanned below as kind 189.
    if (AllowComments && ch == '-')
    {
      var prevComment = ScanComment();

      if (prevComment != null)
        return prevComment;
    }
    var sb = new StringBuilder(); var t = new Token();
    t.pos.pos = pos;
    // Columns are 1-based: a token at the first character of a line, where pos equals lineStart,
    // gets column 1.
    t.pos.col = pos - lineStart + 1;
    t.pos.line = line;
    int state;
    // At end of input the table is not consulted, and state -1 gives kind 0.
    if (ch == -1) state = -1;
    else
      state = (int)start[ch];
    // The first character is taken before the switch, so each case reads only what follows it. A
    // case that breaks at once yields a one-character token.
    sb.Append(valCh);
    NextCh();

    switch (state)
    {
      case -1: { t.kind = 0; break; } // NextCh already done
      // Characters mapped to 0, such as '#' or '&', become a one-character ErrorKind token.
      case 0: { t.kind = ErrorKind; break; } // NextCh already done
      // Reached from state 58 after '.' and a digit. It takes the rest of the fraction, then an
      // optional exponent, so '.5' ends here as kind 3.
      case 1:
      {
        while (ch >= 48 && ch <= 57)
        {
          sb.Append(valCh);
          NextCh();
        }

        // Only a lower-case 'e' starts an exponent, here and in every other number state. In
        // '.5E2' the token stops at '.5', and 'E2' becomes the next token, an identifier.
        if (ch == 'e')
        {
          sb.Append(valCh);
          NextCh();
          goto case 2;
        }

        t.kind = 3; break;
      }
      // Right after 'e', a digit or one sign must follow, else the text so far, such as '.5e', is
      // ErrorKind. Trace for '.5e-3': states 58, 1, 2, then 3 on '-' and 4 on '3', giving kind 3.
      case 2:
      {
        if (ch >= 48 && ch <= 57)
        {
          sb.Append(valCh);
          NextCh();
          goto case 4;
        }
        else if (ch == '+' || ch == '-')
        {
          sb.Append(valCh);
          NextCh();
          goto case 3;
        }
        else { t.kind = ErrorKind; break; }
      }
      // After the exponent sign a digit is required, so '.5e+' followed by a space ends as
      // ErrorKind.
      case 3:
      {
        if (ch >= 48 && ch <= 57)
        {
          sb.Append(valCh);
          NextCh();
          goto case 4;
        }
        else { t.kind = ErrorKind; break; }
      }
      // Takes the remaining exponent digits; the token always ends as kind 3.
      case 4:
      {
        while (ch >= 48 && ch <= 57)
        {
          sb.Append(valCh);
          NextCh();
        }

        t.kind = 3; break;
      }
      // Exponent directly after an integer run from state 26, as in '42e5'. It follows the same
      // rules as state 2, but no fraction precedes it.
      case 5:
      {
        if (ch >= 48 && ch <= 57)
        {
          sb.Append(valCh);
          NextCh();
          goto case 7;
        }
        else if (ch == '+' || ch == '-')
        {
          sb.Append(valCh);
          NextCh();
          goto case 6;
        }
        else { t.kind = ErrorKind; break; }
      }
      // A digit must follow the sign, as in '42e-5'; '42e-' alone is ErrorKind.
      case 6:
      {
        if (ch >= 48 && ch <= 57)
        {
          sb.Append(valCh);
          NextCh();
          goto case 7;
        }
        else { t.kind = ErrorKind; break; }
      }
      // Trace for '42e5': 26 reads '42', 5 takes 'e', 7 takes '5', and the kind is 3.
      case 7:
      {
        while (ch >= 48 && ch <= 57)
        {
          sb.Append(valCh);
          NextCh();
        }

        t.kind = 3; break;
      }
      // Identifier state, also the default start for unlisted first characters. The run accepts
      // code 0, '$', digits, letters, '_' and every code from '~' up, so non-ASCII letters stay
      // inside one identifier. '-', '.', quotes and other punctuation end it.
      case 8:
      {
        while (ch == 0 || ch == '$' || ch >= 48 && ch <= 57 || ch >= 65 && ch <= 90 || ch == '_' || ch >= 97 && ch <= 122 || ch >= '~' && ch <= (char)0xffff)
        {
          sb.Append(valCh);
          NextCh();
        }

        // Only this path sets val and returns early, so that CheckLiteral sees the full text and
        // may replace kind 4 with a keyword kind.
        t.kind = 4;
        t.val = sb.ToString();
        CheckLiteral(t);
        return t;
      }
      // Double-quoted text reads up to the next double quote, and both quotes stay in val. End of
      // input before the closing quote gives ErrorKind.
      case 9:
      {
        while (ch != '"' && ch != -1)
        {
          sb.Append(valCh);
          NextCh();
        }

        if (ch == '"')
        {
          sb.Append(valCh);
          NextCh();
          goto case 10;
        }
        else { t.kind = ErrorKind; break; }
      }
      // After a closing double quote, a second one straight away is an escaped quote, and scanning
      // continues in 11. Anything else ends the token as kind 5. For "a""b" the states run 9, 10,
      // 11, 10, and val holds all six characters.
      case 10:
      {
        if (ch == '"')
        {
          sb.Append(valCh);
          NextCh();
          goto case 11;
        }
        else { t.kind = 5; break; }
      }
      // Same loop as 9, returning to 10 after each closing quote, so any number of doubled quotes
      // can appear in one token.
      case 11:
      {
        while (ch != '"' && ch != -1)
        {
          sb.Append(valCh);
          NextCh();
        }

        if (ch == '"')
        {
          sb.Append(valCh);
          NextCh();
          goto case 10;
        }
        else { t.kind = ErrorKind; break; }
      }
      // Single-quoted text, handled like 9 to 11 but with state 29 checking for a doubled quote. A
      // closed string is kind 6 and keeps its quotes in val.
      case 12:
      {
        while (ch != '\'' && ch != -1)
        {
          sb.Append(valCh);
          NextCh();
        }

        if (ch == '\'')
        {
          sb.Append(valCh);
          NextCh();
          goto case 29;
        }
        else { t.kind = ErrorKind; break; }
      }
      // Name after '?', kind 7. It uses the identifier character set of state 8 but gets no
      // keyword lookup.
      case 13:
      {
        while (ch == 0 || ch == '$' || ch >= 48 && ch <= 57 || ch >= 65 && ch <= 90 || ch == '_' || ch >= 97 && ch <= 122 || ch >= '~' && ch <= (char)0xffff)
        {
          sb.Append(valCh);
          NextCh();
        }

        t.kind = 7; break;
      }
      // '?' followed by double-quoted text. States 15 and 16 repeat the doubled-quote rule of 10
      // and 11, and the token ends as kind 7.
      case 14:
      {
        while (ch != '"' && ch != -1)
        {
          sb.Append(valCh);
          NextCh();
        }

        if (ch == '"')
        {
          sb.Append(valCh);
          NextCh();
          goto case 15;
        }
        else { t.kind = ErrorKind; break; }
      }
      case 15:
      {
        if (ch == '"')
        {
          sb.Append(valCh);
          NextCh();
          goto case 16;
        }
        else { t.kind = 7; break; }
      }
      case 16:
      {
        while (ch != '"' && ch != -1)
        {
          sb.Append(valCh);
          NextCh();
        }

        if (ch == '"')
        {
          sb.Append(valCh);
          NextCh();
          goto case 15;
        }
        else { t.kind = ErrorKind; break; }
      }
      // Name after ':', kind 8, with the character set of state 8 and no keyword lookup.
      case 17:
      {
        while (ch == 0 || ch == '$' || ch >= 48 && ch <= 57 || ch >= 65 && ch <= 90 || ch == '_' || ch >= 97 && ch <= 122 || ch >= '~' && ch <= (char)0xffff)
        {
          sb.Append(valCh);
          NextCh();
        }

        t.kind = 8; break;
      }
      // ':' followed by double-quoted text. States 19 and 20 handle doubled quotes, and the token
      // ends as kind 8.
      case 18:
      {
        while (ch != '"' && ch != -1)
        {
          sb.Append(valCh);
          NextCh();
        }

        if (ch == '"')
        {
          sb.Append(valCh);
          NextCh();
          goto case 19;
        }
        else { t.kind = ErrorKind; break; }
      }
      case 19:
      {
        if (ch == '"')
        {
          sb.Append(valCh);
          NextCh();
          goto case 20;
        }
        else { t.kind = 8; break; }
      }
      case 20:
      {
        while (ch != '"' && ch != -1)
        {
          sb.Append(valCh);
          NextCh();
        }

        if (ch == '"')
        {
          sb.Append(valCh);
          NextCh();
          goto case 19;
        }
        else { t.kind = ErrorKind; break; }
      }
      // Name after '@', kind 9, with the character set of state 8 and no keyword lookup.
      case 21:
      {
        while (ch == 0 || ch == '$' || ch >= 48 && ch <= 57 || ch >= 65 && ch <= 90 || ch == '_' || ch >= 97 && ch <= 122 || ch >= '~' && ch <= (char)0xffff)
        {
          sb.Append(valCh);
          NextCh();
        }

        t.kind = 9; break;
      }
      // '@' followed by double-quoted text. States 23 and 24 handle doubled quotes, and the token
      // ends as kind 9.
      case 22:
      {
        while (ch != '"' && ch != -1)
        {
          sb.Append(valCh);
          NextCh();
        }

        if (ch == '"')
        {
          sb.Append(valCh);
          NextCh();
          goto case 23;
        }
        else { t.kind = ErrorKind; break; }
      }
      case 23:
      {
        if (ch == '"')
        {
          sb.Append(valCh);
          NextCh();
          goto case 24;
        }
        else { t.kind = 9; break; }
      }
      case 24:
      {
        while (ch != '"' && ch != -1)
        {
          sb.Append(valCh);
          NextCh();
        }

        if (ch == '"')
        {
          sb.Append(valCh);
          NextCh();
          goto case 23;
        }
        else { t.kind = ErrorKind; break; }
      }
      // ',' is a one-character token of kind 11.
      case 25: { t.kind = 11; break; }
      // Integer run from a leading digit. It stays kind 2 unless a '.' or 'e' follows. '42' is
      // kind 2, while '42.' and '42.5' go through 30 and end as kind 3.
      case 26:
      {
        while (ch >= 48 && ch <= 57)
        {
          sb.Append(valCh);
          NextCh();
        }

        if (ch == '.')
        {
          sb.Append(valCh);
          NextCh();
          goto case 30;
        }
        else if (ch == 'e')
        {
          sb.Append(valCh);
          NextCh();
          goto case 5;
        }
        else { t.kind = 2; break; }
      }
      // ':' alone is kind 8. Followed by a name character it continues in 17, and followed by a
      // double quote in 18.
      case 27:
      {
        if (ch == 0 || ch == '$' || ch >= 48 && ch <= 57 || ch >= 65 && ch <= 90 || ch == '_' || ch >= 97 && ch <= 122 || ch >= '~' && ch <= (char)0xffff)
        {
          sb.Append(valCh);
          NextCh();
          goto case 17;
        }
        else if (ch == '"')
        {
          sb.Append(valCh);
          NextCh();
          goto case 18;
        }
        else { t.kind = 8; break; }
      }
      // '@' branches the same way, through 21 for a name or 22 for quoted text. Alone it is kind
      // 9.
      case 28:
      {
        if (ch == 0 || ch == '$' || ch >= 48 && ch <= 57 || ch >= 65 && ch <= 90 || ch == '_' || ch >= 97 && ch <= 122 || ch >= '~' && ch <= (char)0xffff)
        {
          sb.Append(valCh);
          NextCh();
          goto case 21;
        }
        else if (ch == '"')
        {
          sb.Append(valCh);
          NextCh();
          goto case 22;
        }
        else { t.kind = 9; break; }
      }
      // After a closing single quote, a second quote straight away is an escaped one. 'it''s' runs
      // 12, 29, 12, 29 and ends as kind 6.
      case 29:
      {
        if (ch == '\'')
        {
          sb.Append(valCh);
          NextCh();
          goto case 12;
        }
        else { t.kind = 6; break; }
      }
      // After an integer and '.', a digit continues the fraction in 31 and 'e' goes straight to an
      // exponent in 32. Otherwise the text, such as '42.', ends as kind 3.
      case 30:
      {
        if (ch >= 48 && ch <= 57)
        {
          sb.Append(valCh);
          NextCh();
          goto case 31;
        }
        else if (ch == 'e')
        {
          sb.Append(valCh);
          NextCh();
          goto case 32;
        }
        else { t.kind = 3; break; }
      }
      // Trace for '42.5e-1': 31 takes '5', then 33 takes 'e', 37 takes '-' and 36 takes '1',
      // giving kind 3.
      case 31:
      {
        while (ch >= 48 && ch <= 57)
        {
          sb.Append(valCh);
          NextCh();
        }

        if (ch == 'e')
        {
          sb.Append(valCh);
          NextCh();
          goto case 33;
        }
        else { t.kind = 3; break; }
      }
      // Exponent after text like '42.e'. A digit goes to 34 and a sign to 35; anything else is
      // ErrorKind.
      case 32:
      {
        if (ch >= 48 && ch <= 57)
        {
          sb.Append(valCh);
          NextCh();
          goto case 34;
        }
        else if (ch == '+' || ch == '-')
        {
          sb.Append(valCh);
          NextCh();
          goto case 35;
        }
        else { t.kind = ErrorKind; break; }
      }
      // Exponent after a fraction with digits. A digit goes to 36 and a sign to 37; anything else
      // is ErrorKind.
      case 33:
      {
        if (ch >= 48 && ch <= 57)
        {
          sb.Append(valCh);
          NextCh();
          goto case 36;
        }
        else if (ch == '+' || ch == '-')
        {
          sb.Append(valCh);
          NextCh();
          goto case 37;
        }
        else { t.kind = ErrorKind; break; }
      }
      // Remaining exponent digits for the '42.e' form, always kind 3.
      case 34:
      {
        while (ch >= 48 && ch <= 57)
        {
          sb.Append(valCh);
          NextCh();
        }

        t.kind = 3; break;
      }
      // A digit is required after the sign in the '42.e' form.
      case 35:
      {
        if (ch >= 48 && ch <= 57)
        {
          sb.Append(valCh);
          NextCh();
          goto case 34;
        }
        else { t.kind = ErrorKind; break; }
      }
      // Remaining exponent digits after a fraction, always kind 3.
      case 36:
      {
        while (ch >= 48 && ch <= 57)
        {
          sb.Append(valCh);
          NextCh();
        }

        t.kind = 3; break;
      }
      // A digit is required after the sign following a fraction.
      case 37:
      {
        if (ch >= 48 && ch <= 57)
        {
          sb.Append(valCh);
          NextCh();
          goto case 36;
        }
        else { t.kind = ErrorKind; break; }
      }
      // One-character tokens: ';' 177, '(' 178, ')' 179, '*' 182 and '=' 183. State 43 is '.*'
      // with kind 184, '+' is 188 and '-' is 189.
      case 38: { t.kind = 177; break; }
      case 39: { t.kind = 178; break; }
      case 40: { t.kind = 179; break; }
      case 41: { t.kind = 182; break; }
      case 42: { t.kind = 183; break; }
      case 43: { t.kind = 184; break; }
      case 44: { t.kind = 188; break; }
      case 45: { t.kind = 189; break; }
      // '|' must be doubled: '||' is kind 190, and a lone '|' is ErrorKind.
      case 46:
      {
        if (ch == '|')
        {
          sb.Append(valCh);
          NextCh();
          goto case 47;
        }
        else { t.kind = ErrorKind; break; }
      }
      case 47: { t.kind = 190; break; }
      // '/' is 191, '%' 192, '{' 194 and '}' 198. State 52 is '?=' with 200, and 53 is '<>' with
      // 272.
      case 48: { t.kind = 191; break; }
      case 49: { t.kind = 192; break; }
      case 50: { t.kind = 194; break; }
      case 51: { t.kind = 198; break; }
      case 52: { t.kind = 200; break; }
      case 53: { t.kind = 272; break; }
      // '!' is only valid as '!=', kind 273; alone it is ErrorKind.
      case 54:
      {
        if (ch == '=')
        {
          sb.Append(valCh);
          NextCh();
          goto case 55;
        }
        else { t.kind = ErrorKind; break; }
      }
      case 55: { t.kind = 273; break; }
      // State 56 is '<=' with kind 274, and 57 is '>=' with 276.
      case 56: { t.kind = 274; break; }
      case 57: { t.kind = 276; break; }
      // '.' followed by a digit is a fraction such as '.5', continued in state 1. '.*' goes to 43,
      // and a lone '.' is kind 10.
      case 58:
      {
        if (ch >= 48 && ch <= 57)
        {
          sb.Append(valCh);
          NextCh();
          goto case 1;
        }
        else if (ch == '*')
        {
          sb.Append(valCh);
          NextCh();
          goto case 43;
        }
        else { t.kind = 10; break; }
      }
      // '?' can start a name (13), quoted text (14) or '?=' (52). Alone it is kind 7.
      case 59:
      {
        if (ch == 0 || ch == '$' || ch >= 48 && ch <= 57 || ch >= 65 && ch <= 90 || ch == '_' || ch >= 97 && ch <= 122 || ch >= '~' && ch <= (char)0xffff)
        {
          sb.Append(valCh);
          NextCh();
          goto case 13;
        }
        else if (ch == '"')
        {
          sb.Append(valCh);
          NextCh();
          goto case 14;
        }
        else if (ch == '=')
        {
          sb.Append(valCh);
          NextCh();
          goto case 52;
        }
        else { t.kind = 7; break; }
      }
      // '<' forms '<>' with kind 272 or '<=' with 274; alone it is 275.
      case 60:
      {
        if (ch == '>')
        {
          sb.Append(valCh);
          NextCh();
          goto case 53;
        }
        else if (ch == '=')
        {
          sb.Append(valCh);
          NextCh();
          goto case 56;
        }
        else { t.kind = 275; break; }
      }
      // '>' forms '>=' with kind 276; alone it is 277.
      case 61:
      {
        if (ch == '=')
        {
          sb.Append(valCh);
          NextCh();
          goto case 57;
        }
        else { t.kind = 277; break; }
      }
      default: break;
    }
    // Every path except identifiers sets val here from all consumed characters, including quotes
    // and a leading '?', ':' or '@'.
    t.val = sb.ToString();
    return t;
  }

  /// <summary>
  /// Called with ch on a '-'. It returns a comment token running from '--' through the first line
  /// break. When the next character is not '-', it returns null with the reader rewound to the '-'.
  /// </summary>
  protected Token ScanComment()
  {
    var t = new Token();
    var curToken = t;
    // ScanState176 is the comment kind, and the comment flag set below marks the token as well.
    curToken.kind = ScanState176;

    t.pos.pos = pos;
    t.pos.col = pos - lineStart + 1;
    t.pos.line = line;
    t.comment = true;

    // level starts at 1, so the first CR or LF ends the comment. pos0 holds the line number at the
    // '-'.
    int level = 1, pos0 = line;
    var sb = new StringBuilder();

    sb.Append(valCh);

    // Snapshot of the reader, so that a single '-' can be handed back to NextToken unchanged.
    int restoreLineStart = lineStart, restorePos = pos, restorefBufferPos = fBuffer.Pos, restoreChar = ch;
    var restoreValChar = valCh;

    // Process "--"
    NextCh();

    if (ch == '-')
    {
      sb.Append(valCh);
      NextCh();

      while (true)
      {
        // The break character is put in val and consumed. With CR LF only the CR is taken, and the
        // LF is left for the next NextToken call, which skips it when AllowSpaces is set.
        if (ch == '\x000d' || ch == '\x000a')
        {
          level--;
          if (level == 0)
          {
            // oldEols is set from the difference between the current line and the line at the '-'.
            oldEols = line - pos0;
            sb.Append(valCh);
            NextCh();
            t.val = sb.ToString();
            return t;
          }
          else
          {
            sb.Append(valCh);
            NextCh();
          }
        }
        else if (ch == -1)
          return null;
        else
        {
          sb.Append(valCh);
          NextCh();
        }
      }
    }

    // Peeking past the '-' may have stepped onto a line feed. line and lineStart are put back so
    // the counters match the saved '-' position again.
    if (ch == '\x000a')
    {
      line--;
      lineStart = restoreLineStart;
    }
    // Rewinds the buffer position and current character, so NextToken sees the '-' again and scans
    // it as kind 189.
    pos = restorePos;
    fBuffer.Pos = restorefBufferPos;
    ch = restoreChar;
    valCh = restoreValChar;
    return null;
  }
} // end Scanner
}
