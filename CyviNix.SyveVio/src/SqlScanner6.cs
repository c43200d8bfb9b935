/*
 * Turns a character stream, read through fields inherited from BaseScanner, into Token objects by
 * running a finite automaton written out as the cases of one switch, with SQL-style keywords on
 * top. InitInternal must run first: it marks control characters and space as skippable and fills
 * the start table that maps each first character to an automaton state. NextToken then skips
 * ignored characters and tries ReadLineComment or ReadBlockComment when comments are allowed.
 * After that it walks the goto-linked states, appending each accepted character and setting a
 * kind. Tokens that end as plain identifiers go to CheckLiteral, which can reassign the kind;
 * GetKeywords hands out a separate keyword list.
 */
using System;
using System.Text;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

/// <summary>
/// The scanner keeps almost all of its state in inherited fields. These are the current character
/// as an int in ch (-1 at end of input) and as a char in valCh, the position fields pos, line and
/// lineStart, the buffer fBuffer, the ignore and start tables, the AllowSpaces and AllowComments
/// switches, and oldEols. Every method here must leave those fields on the first character after
/// whatever it consumed, because the next NextToken call starts from them.
/// </summary>
internal class SqlScanner6 : BaseScanner
{
    /// <summary>
    /// 65536 is the number of UTF-16 code unit values, 0 through 65535, which is also the upper
    /// bound IsIdentifierChar accepts.
    /// </summary>
    public const int MaxCharCode = 65536;
    /// <summary>
    /// 150 is one above the highest kind assigned anywhere in this class (149, a lone '&gt;'), so
    /// it cannot collide with a real token kind. NextToken sets it at dead ends such as state 0, an
    /// unterminated string or a lone '|'.
    /// </summary>
    public const int ErrorKind = 150;
    /// <summary>
    /// Shares the value 150 with ErrorKind, so a kind comparison cannot tell the two apart.
    /// </summary>
    public const int UnknownKind = 150;
    /// <summary>
    /// NextToken returns this kind when it starts at ch == -1; no other path in the class assigns
    /// kind 0.
    /// </summary>
    public const int EofKind = 0;
    public const int CategoryOne = 1;
    public const int CategoryTwo = 2;
    public const int CategoryThree = 3;
    public const int CategoryFour = 4;
    public const int CategoryFive = 5;
    public const int CategorySix = 6;
    public const int CategorySeven = 7;
    public const int CategoryEight = 8;
    public const int CategoryNine = 9;
    public const int CategoryTen = 10;
    public const int CategoryEleven = 11;
    public const int CategoryTwelve = 12;
    public const int CategoryThirteen = 13;
    public const int CategoryFourteen = 14;
    public const int CategoryFifteen = 15;
    public const int CategorySixteen = 16;
    public const int CategorySeventeen = 17;
    public const int CategoryEighteen = 18;
    /// <summary>
    /// Kinds 19 and 20 are set only on comment tokens. Neither NextToken's states nor CheckLiteral
    /// assign them, so a comment can be recognized by its kind as well as by its comment flag.
    /// </summary>
    public const int LineCommentStartKind = 19;
    public const int BlockCommentStartKind = 20;

    #region Scanner Initialization

    /// <summary>
    /// Fills the inherited ignore and start tables. It must run before the first NextToken call,
    /// because NextToken indexes both tables by the current character. Each start value is a case
    /// number of the switch in NextToken, and a character with no entry falls back to DefaultState.
    /// </summary>
    public override void InitInternal()
    {
        // Codes 1 through 32, the control characters and space, are skipped between tokens. Code 0
        // is not skipped, so a NUL character reaches the start table and, through the default
        // state, the identifier loop.
        for (int i = 1; i <= 32; ++i)
            ignore[i] = true;
        // State 8 is the plain identifier loop. Every unlisted character therefore starts an
        // identifier, including letters without their own entry, '$', '_', '~', NUL and every code
        // above 125.
        start.DefaultState = 8;
        // State 0 yields an ErrorKind token holding just that one character. These entries cover
        // the same codes 1 to 32 as the ignore table, so they only matter when AllowSpaces is
        // false; in that case a space or tab becomes an ErrorKind token.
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
        // '!' (33) goes to state 273, which accepts it only when followed by '=', '>' or '<'.
        start[33] = 273;
        // The double quote (34) opens state 9, a quoted string in which a doubled quote does not
        // end the token.
        start[34] = 9;
        // '#' (35) and, two lines below, '&' (38) are errors wherever they start a token. Code 36,
        // '$', has no entry and so starts an identifier.
        start[35] = 0;
        // '%' (37) is a one-character token of kind 58.
        start[37] = 62;
        start[38] = 0;
        // The single quote (39) opens state 14, the single-quoted counterpart of state 9.
        start[39] = 14;
        // '(', ')', '*', '+', ',' and '-' each map to a state that emits its kind without reading
        // further: 31, 32, 38, 54, 24 and 55. A '-' only reaches its state after ReadLineComment
        // has declined it or when comments are off.
        start[40] = 52;
        start[41] = 53;
        start[42] = 54;
        start[43] = 57;
        start[44] = 51;
        start[45] = 58;
        // '.' enters state 264, which decides between a fraction such as .5, the pair .* and a
        // lone dot.
        start[46] = 264;
        start[47] = 61;
        // '0' gets its own state 39 because only a leading zero may be followed by 'x' for a hex
        // literal; '1' to '9' share state 38.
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
        // ':' (58) starts a prefixed name in state 40, and ';' (59) is the one-character kind 21.
        start[58] = 40;
        start[59] = 50;
        // '<' (60) and, below, '>' (62) look one character ahead for a two-character comparison.
        // '=' (61) always stands alone as kind 39.
        start[60] = 272;
        start[61] = 55;
        start[62] = 274;
        // '?' (63) and '@' (64) begin prefixed names in states 265 and 41; '?' can also pair with
        // '='.
        start[63] = 265;
        start[64] = 41;
        // '[', the backslash, ']', '^' and '`' are errors when they start a token. '[' only has a
        // meaning directly after '?', ':' or '@'. Code 95, '_', is left to the default identifier
        // state.
        start[91] = 0;
        start[92] = 0;
        start[93] = 0;
        start[94] = 0;
        start[96] = 0;
        // Only these six letters start the prefixes of the hyphenated names spelled out in states
        // 266 onward. Any other letter goes straight to the identifier loop.
        start[(int)'c'] = 266;
        start[(int)'d'] = 267;
        start[(int)'m'] = 268;
        start[(int)'r'] = 269;
        start[(int)'s'] = 270;
        start[(int)'t'] = 271;
        // '{' and '}' are the one-character kinds 60 and 64. '|' (124) must be doubled, because
        // state 59 rejects a lone bar.
        start[123] = 63;
        start[124] = 59;
        start[125] = 64;
    }

    #endregion Scanner Initialization

    #region Literal Checking

    /// <summary>
    /// Called only for tokens that left NextToken through the identifier label. Numbers, strings,
    /// prefixed names, operators and hyphenated names are therefore never reclassified here.
    /// Matching uses a lower-cased copy, so t.val itself is not changed and only t.kind may be.
    /// </summary>
    public override void CheckLiteral(Token t)
    {
        // ToLowerInvariant keeps the match independent of the current culture. Under a Turkish
        // culture, for example, culture-aware lowering turns 'I' into a dotless i, and LIKE would
        // no longer match like.
        string val = t.val.ToLowerInvariant();

        // A value matching no case keeps the kind the caller set, 4. The kind numbers are not
        // contiguous because the values in between belong to tokens NextToken assigns itself, such
        // as 21 for ';', 24 for ',' and 19 and 20 for comments.
        switch (val)
        {
            case "both":
                t.kind = 11;
                break;
            case "cross":
                t.kind = 12;
                break;
            // A word like date gets here through NextToken's prefix states. d, a, t, e pass states
            // 267, 280, 296 and 315, and a following space, which continues neither datetime nor
            // an identifier, sends date to the identifier label and then to this case as kind 13.
            case "date":
                t.kind = 13;
                break;
            case "default":
                t.kind = 14;
                break;
            case "distinct":
                t.kind = 15;
                break;
            case "escape":
                t.kind = 16;
                break;
            case "except":
                t.kind = 17;
                break;
            case "first":
                t.kind = 18;
                break;
            case "full":
                t.kind = 22;
                break;
            case "group":
                t.kind = 23;
                break;
            case "intersect":
                t.kind = 25;
                break;
            case "join":
                t.kind = 26;
                break;
            case "last":
                t.kind = 27;
                break;
            case "minus":
                t.kind = 28;
                break;
            case "order":
                t.kind = 29;
                break;
            case "outer":
                t.kind = 30;
                break;
            case "regexp":
                t.kind = 33;
                break;
            case "right":
                t.kind = 34;
                break;
            case "select":
                t.kind = 35;
                break;
            case "union":
                t.kind = 36;
                break;
            case "where":
                t.kind = 37;
                break;
            case "and":
                t.kind = 41;
                break;
            case "each":
                t.kind = 42;
                break;
            case "else":
                t.kind = 43;
                break;
            case "exec":
                t.kind = 44;
                break;
            case "from":
                t.kind = 45;
                break;
            case "into":
                t.kind = 46;
                break;
            case "like":
                t.kind = 47;
                break;
            case "name":
                t.kind = 48;
                break;
            case "null":
                t.kind = 49;
                break;
            case "over":
                t.kind = 50;
                break;
            case "then":
                t.kind = 51;
                break;
            case "time":
                t.kind = 52;
                break;
            case "when":
                t.kind = 53;
                break;
            case "exists":
                t.kind = 59;
                break;
            case "false":
                t.kind = 61;
                break;
            case "float":
                t.kind = 62;
                break;
            case "inner":
                t.kind = 63;
                break;
            case "limit":
                t.kind = 65;
                break;
            case "model":
                t.kind = 67;
                break;
            case "money":
                t.kind = 68;
                break;
            case "month":
                t.kind = 69;
                break;
            case "ntext":
                t.kind = 70;
                break;
            case "null12":
                t.kind = 71;
                break;
            case "order1":
                t.kind = 72;
                break;
            case "order2":
                t.kind = 73;
                break;
            case "order3":
                t.kind = 74;
                break;
            case "order4":
                t.kind = 75;
                break;
            case "order5":
                t.kind = 76;
                break;
            case "order6":
                t.kind = 77;
                break;
            case "order7":
                t.kind = 78;
                break;
            case "order8":
                t.kind = 79;
                break;
            case "order9":
                t.kind = 80;
                break;
            case "order10":
                t.kind = 81;
                break;
            case "order11":
                t.kind = 82;
                break;
            case "order12":
                t.kind = 83;
                break;
            case "order13":
                t.kind = 84;
                break;
            case "order14":
                t.kind = 85;
                break;
            case "order15":
                t.kind = 86;
                break;
            case "return":
                t.kind = 88;
                break;
            case "round":
                t.kind = 89;
                break;
            case "rtree":
                t.kind = 95;
                break;
            case "select1":
                t.kind = 101;
                break;
            case "setup1":
                t.kind = 108;
                break;
            case "syntax":
                t.kind = 112;
                break;
            case "syntax1":
                t.kind = 113;
                break;
            case "syntax2":
                t.kind = 117;
                break;
            case "syntax3":
                t.kind = 118;
                break;
            case "syntax4":
                t.kind = 119;
                break;
            case "syntax5":
                t.kind = 120;
                break;
            case "syntax6":
                t.kind = 121;
                break;
            case "syntax7":
                t.kind = 122;
                break;
            case "syntax8":
                t.kind = 123;
                break;
            case "syntax9":
                t.kind = 124;
                break;
            case "syntax10":
                t.kind = 129;
                break;
            case "syntax11":
                t.kind = 131;
                break;
            case "syntax12":
                t.kind = 135;
                break;
            case "syntax13":
                t.kind = 136;
                break;
            case "syntax14":
                t.kind = 137;
                break;
            case "syntax15":
                t.kind = 138;
                break;
            case "syntax16":
                t.kind = 139;
                break;
            case "syntax17":
                t.kind = 140;
                break;
            case "syntax18":
                t.kind = 141;
                break;
        }


    }

    #endregion literal checking

    #region keywords
    /// <summary>
    /// The keyword spellings GetKeywords hands out. CheckLiteral does not consult this array; its
    /// own switch alone assigns kinds, so a word added here changes only what GetKeywords reports.
    /// </summary>
    static string[] keywords = 
    {
	    "both",
	    "cross",
	    "date",
	    "default",
	    "distinct",
	    "escape",
	    "except",
	    "first",
	    "full",
	    "group",
	    "intersect",
	    "join",
	    "last",
	    "minus",
	    "order",
	    "outer",
	    "regexp",
	    "right",
	    "select",
	    "union",
	    "where",
	    "and",
	    "each",
	    "else",
	    "exec",
	    "from",
	    "into",
	    "like",
	    "name",
	    "null",
	    "over",
	    "then",
	    "time",
	    "when",
	    "false",
	    "float",
	    "inner",
	    "limit",
	    "model",
	    "money",
	    "month",
	    "ntext",
	    "null12",
	    "order1",
	    "order2",
	    "order3",
	    "order4",
	    "order5",
	    "order6",
	    "order7",
	    "order8",
	    "order9",
	    "order10",
	    "order11",
	    "order12",
	    "order13",
	    "order14",
	    "order15",
	    "return",
	    "round",
	    "rtree",
	    "select1",
	    "setup1",
	    "syntax",
	    "syntax1",
	    "syntax2",
	    "syntax3",
	    "syntax4",
	    "syntax5",
	    "syntax6",
	    "syntax7",
	    "syntax8",
	    "syntax9",
	    "syntax10",
	    "syntax11",
	    "syntax12",
	    "syntax13",
	    "syntax14",
	    "syntax15",
	    "syntax16",
	    "syntax17",
	    "syntax18"
    };

    /// <summary>
    /// Returns the static array itself, shared by every instance, so a caller that writes into it
    /// changes the list for all scanners.
    /// </summary>
    public override string[] GetKeywords()
    {
        return keywords;
    }
    #endregion keywords

    #region NextToken

    /// <summary>
    /// Tests the int ch, not valCh. It accepts 0, '$', ASCII digits and letters, '_', and every
    /// code from 126 ('~') to 65535, which covers all non-ASCII characters. -1 fails because it
    /// lies below 126, so the end of input always stops a name, as do '{', '|' and '}' (123 to
    /// 125), which fall just below the range.
    /// </summary>
    private bool IsIdentifierChar()
    {
        return ch == 0 || ch == '$' || (ch >= '0' && ch <= '9') || (ch >= 'A' && ch <= 'Z') || ch == '_' || (ch >= 'a' && ch <= 'z') || (ch >= '~' && ch <= 65535);
    }

    /// <summary>
    /// Each call returns one token whose val is the raw text it consumed, delimiters and doubled
    /// quotes included, and leaves ch on the first character after it. In each case the scanner
    /// either appends valCh, advances and jumps with goto case to the next state, or sets a kind
    /// and leaves through done or identifier. There is no backtracking: a path that fails partway
    /// keeps the characters it has already taken.
    /// </summary>
    public override Token NextToken() 
    {
        // Skips characters marked in ignore, codes 1 to 32 after InitInternal, but only when
        // AllowSpaces is set. The ch != -1 tests keep -1 from being used as an index into the
        // table.
        if (ch != -1 && AllowSpaces)
            while (ch != -1 && ignore[ch]) NextCh();
        if (AllowComments) {
            Token cmt = null;
            if (ch == '-') {cmt = ReadLineComment();if (cmt != null) return cmt;}
            if (ch == '/') {cmt = ReadBlockComment();if (cmt != null) return cmt;}
        }
        // The position is taken after whitespace and comments are dealt with, so it marks the
        // token's first character. col is 1-based: pos 14 with lineStart 10 gives column 5.
        StringBuilder tval = new StringBuilder();
        Token token = new Token();
        token.pos.pos = pos; token.pos.col = pos - lineStart + 1; token.pos.line = line; 
        // -1 means end of input and selects the EOF case. Otherwise start[ch] picks the entry
        // state, which is DefaultState for characters InitInternal left unset.
        int state = (ch == -1) ? -1 : (int)start[ch];
        // The first character is appended and consumed before the switch, whatever the state. An
        // ErrorKind token from state 0 therefore carries the offending character, for example #,
        // and the scanner moves past it instead of stopping on it again.
        tval.Append(valCh); NextCh();
        switch (state) { 
            case -1: {token.kind = EofKind; goto done;}
            case 0: {token.kind = ErrorKind; goto done;}
            // States 1 to 4 read the fraction after a leading dot, entered from state 264. .5
            // stays in 1 and ends as kind 3. .5e enters 2, which needs a digit (to 4) or a sign
            // (to 3, which then needs a digit). So .5e and .5e+ end as ErrorKind, while .5e+3 is
            // kind 3 with val .5e+3.
            case 1: 
                if (ch >= '0' && ch <= '9') {tval.Append(valCh); NextCh(); goto case 1;}
                else if (ch == 'e') {tval.Append(valCh); NextCh(); goto case 2;}
                else {token.kind = 3; goto done;}
            case 2: 
                if (ch >= '0' && ch <= '9') {tval.Append(valCh); NextCh(); goto case 4;}
                else if (ch == '+' || ch == '-') {tval.Append(valCh); NextCh(); goto case 3;}
                else {token.kind = ErrorKind; goto done;}
            case 3: 
                if (ch >= '0' && ch <= '9') {tval.Append(valCh); NextCh(); goto case 4;}
                else {token.kind = ErrorKind; goto done;}
            case 4: 
                if (ch >= '0' && ch <= '9') {tval.Append(valCh); NextCh(); goto case 4;}
                else {token.kind = 3; goto done;}
            // States 5 to 7 handle an exponent directly after an integer, entered from 38 or 39 on
            // 'e'. 12e5 passes 38, 5 and 7 and ends as kind 3, and 12e-5 goes through 6 on the
            // way. A bare 12e stops in 5 as ErrorKind with val 12e.
            case 5: 
                if (ch >= '0' && ch <= '9') {tval.Append(valCh); NextCh(); goto case 7;}
                else if (ch == '+' || ch == '-') {tval.Append(valCh); NextCh(); goto case 6;}
                else {token.kind = ErrorKind; goto done;}
            case 6: 
                if (ch >= '0' && ch <= '9') {tval.Append(valCh); NextCh(); goto case 7;}
                else {token.kind = ErrorKind; goto done;}
            case 7: 
                if (ch >= '0' && ch <= '9') {tval.Append(valCh); NextCh(); goto case 7;}
                else {token.kind = 3; goto done;}
            // The plain identifier loop keeps taking characters IsIdentifierChar accepts, then
            // leaves through the identifier label, where CheckLiteral may turn the word into a
            // keyword kind.
            case 8: 
                if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;}
                else goto identifier;
            // States 9 to 11 scan a double-quoted string in which two quotes in a row stand for
            // one. 9 and 11 take anything up to a quote. 10, just after a quote, continues into 11
            // on a second quote and otherwise ends the token as kind 5. "a""b" is therefore one
            // kind-5 token with all its quotes kept in val, and reaching the end of input inside
            // the quotes gives ErrorKind.
            case 9: 
                if (ch != '"' && ch != -1) {tval.Append(valCh); NextCh(); goto case 9;}
                else if (ch == '"') {tval.Append(valCh); NextCh(); goto case 10;}
                else {token.kind = ErrorKind; goto done;}
            case 10: 
                if (ch == '"') {tval.Append(valCh); NextCh(); goto case 11;}
                else {token.kind = 5; goto done;}
            case 11: 
                if (ch != '"' && ch != -1) {tval.Append(valCh); NextCh(); goto case 11;}
                else if (ch == '"') {tval.Append(valCh); NextCh(); goto case 10;}
                else {token.kind = ErrorKind; goto done;}
            // State 12 requires at least one of 0-9 or a-f after 0x, so 0x alone is ErrorKind.
            // State 13 collects the remaining hex digits, and 0x1f ends as kind 6 with val 0x1f.
            case 12: 
                if ((ch >= '0' && ch <= '9') || (ch >= 'a' && ch <= 'f')) {tval.Append(valCh); NextCh(); goto case 13;}
                else {token.kind = ErrorKind; goto done;}
            case 13: 
                if ((ch >= '0' && ch <= '9') || (ch >= 'a' && ch <= 'f')) {tval.Append(valCh); NextCh(); goto case 13;}
                else {token.kind = 6; goto done;}
            // States 14 to 16 repeat 9 to 11 for single quotes. 'it''s' is one kind-7 token, and a
            // missing closing quote before the end of input gives ErrorKind.
            case 14: 
                if (ch != '\'' && ch != -1) {tval.Append(valCh); NextCh(); goto case 14;}
                else if (ch == '\'') {tval.Append(valCh); NextCh(); goto case 15;}
                else {token.kind = ErrorKind; goto done;}
            case 15: 
                if (ch == '\'') {tval.Append(valCh); NextCh(); goto case 16;}
                else {token.kind = 7; goto done;}
            case 16: 
                if (ch != '\'' && ch != -1) {tval.Append(valCh); NextCh(); goto case 16;}
                else if (ch == '\'') {tval.Append(valCh); NextCh(); goto case 15;}
                else {token.kind = ErrorKind; goto done;}
            // States 17 to 23 follow a leading '?'. 17 takes a bare name, 18 to 20 a bracketed
            // name, and 21 to 23 a double-quoted name with doubled quotes; every complete form
            // gives kind 8.
            case 17: 
                if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 17;}
                else {token.kind = 8; goto done;}
            case 18: 
                if (ch != ']' && ch != -1) {tval.Append(valCh); NextCh(); goto case 18;}
                else if (ch == ']') {tval.Append(valCh); NextCh(); goto case 19;}
                else {token.kind = ErrorKind; goto done;}
            // Reached right after a ']'. A second ']' is an escaped bracket and continues the name
            // in state 20, while anything else ends it with the ']' already in val; ?[a]]b] is
            // therefore one token.
            case 19: 
                if (ch == ']') {tval.Append(valCh); NextCh(); goto case 20;}
                else {token.kind = 8; goto done;}
            case 20: 
                if (ch != ']' && ch != -1) {tval.Append(valCh); NextCh(); goto case 20;}
                else if (ch == ']') {tval.Append(valCh); NextCh(); goto case 19;}
                else {token.kind = ErrorKind; goto done;}
            case 21: 
                if (ch != '"' && ch != -1) {tval.Append(valCh); NextCh(); goto case 21;}
                else if (ch == '"') {tval.Append(valCh); NextCh(); goto case 22;}
                else {token.kind = ErrorKind; goto done;}
            case 22: 
                if (ch == '"') {tval.Append(valCh); NextCh(); goto case 23;}
                else {token.kind = 8; goto done;}
            case 23: 
                if (ch != '"' && ch != -1) {tval.Append(valCh); NextCh(); goto case 23;}
                else if (ch == '"') {tval.Append(valCh); NextCh(); goto case 22;}
                else {token.kind = ErrorKind; goto done;}
            // States 24 to 30 repeat the bare, bracketed and quoted name forms for a leading ':',
            // all ending as kind 9.
            case 24: 
                if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 24;}
                else {token.kind = 9; goto done;}
            case 25: 
                if (ch != ']' && ch != -1) {tval.Append(valCh); NextCh(); goto case 25;}
                else if (ch == ']') {tval.Append(valCh); NextCh(); goto case 26;}
                else {token.kind = ErrorKind; goto done;}
            case 26: 
                if (ch == ']') {tval.Append(valCh); NextCh(); goto case 27;}
                else {token.kind = 9; goto done;}
            case 27: 
                if (ch != ']' && ch != -1) {tval.Append(valCh); NextCh(); goto case 27;}
                else if (ch == ']') {tval.Append(valCh); NextCh(); goto case 26;}
                else {token.kind = ErrorKind; goto done;}
            case 28: 
                if (ch != '"' && ch != -1) {tval.Append(valCh); NextCh(); goto case 28;}
                else if (ch == '"') {tval.Append(valCh); NextCh(); goto case 29;}
                else {token.kind = ErrorKind; goto done;}
            case 29: 
                if (ch == '"') {tval.Append(valCh); NextCh(); goto case 30;}
                else {token.kind = 9; goto done;}
            case 30: 
                if (ch != '"' && ch != -1) {tval.Append(valCh); NextCh(); goto case 30;}
                else if (ch == '"') {tval.Append(valCh); NextCh(); goto case 29;}
                else {token.kind = ErrorKind; goto done;}
            // States 31 to 37 are the same three forms after '@', ending as kind 10. @x, @[my col]
            // and @"q" are each a single token.
            case 31: 
                if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 31;}
                else {token.kind = 10; goto done;}
            case 32: 
                if (ch != ']' && ch != -1) {tval.Append(valCh); NextCh(); goto case 32;}
                else if (ch == ']') {tval.Append(valCh); NextCh(); goto case 33;}
                else {token.kind = ErrorKind; goto done;}
            case 33: 
                if (ch == ']') {tval.Append(valCh); NextCh(); goto case 34;}
                else {token.kind = 10; goto done;}
            case 34: 
                if (ch != ']' && ch != -1) {tval.Append(valCh); NextCh(); goto case 34;}
                else if (ch == ']') {tval.Append(valCh); NextCh(); goto case 33;}
                else {token.kind = ErrorKind; goto done;}
            case 35: 
                if (ch != '"' && ch != -1) {tval.Append(valCh); NextCh(); goto case 35;}
                else if (ch == '"') {tval.Append(valCh); NextCh(); goto case 36;}
                else {token.kind = ErrorKind; goto done;}
            case 36: 
                if (ch == '"') {tval.Append(valCh); NextCh(); goto case 37;}
                else {token.kind = 10; goto done;}
            case 37: 
                if (ch != '"' && ch != -1) {tval.Append(valCh); NextCh(); goto case 37;}
                else if (ch == '"') {tval.Append(valCh); NextCh(); goto case 36;}
                else {token.kind = ErrorKind; goto done;}
            // Integer digits after '1' to '9'. A dot moves to 42 for a fraction and 'e' to state 5
            // for an exponent; anything else ends the number as kind 2, so 17 is kind 2 and 17.5
            // is kind 3.
            case 38: 
                if (ch >= '0' && ch <= '9') {tval.Append(valCh); NextCh(); goto case 38;}
                else if (ch == '.') {tval.Append(valCh); NextCh(); goto case 42;}
                else if (ch == 'e') {tval.Append(valCh); NextCh(); goto case 5;}
                else {token.kind = 2; goto done;}
            // Same as 38 for a leading zero, plus 'x' into the hex states. The next digit moves on
            // to 38, so x counts only as the second character, and 007 is an ordinary kind-2
            // number.
            case 39: 
                if (ch >= '0' && ch <= '9') {tval.Append(valCh); NextCh(); goto case 38;}
                else if (ch == '.') {tval.Append(valCh); NextCh(); goto case 42;}
                else if (ch == 'e') {tval.Append(valCh); NextCh(); goto case 5;}
                else if (ch == 'x') {tval.Append(valCh); NextCh(); goto case 12;}
                else {token.kind = 2; goto done;}
            // After ':' the next character picks the name form: an identifier character goes to
            // 24, '[' to 25 and a double quote to 28. A ':' followed by none of these is a
            // complete kind-9 token by itself.
            case 40: 
                if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 24;}
                else if (ch == '[') {tval.Append(valCh); NextCh(); goto case 25;}
                else if (ch == '"') {tval.Append(valCh); NextCh(); goto case 28;}
                else {token.kind = 9; goto done;}
            // The same choice after '@', going to 31, 32 or 35; a lone '@' is kind 10.
            case 41: 
                if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 31;}
                else if (ch == '[') {tval.Append(valCh); NextCh(); goto case 32;}
                else if (ch == '"') {tval.Append(valCh); NextCh(); goto case 35;}
                else {token.kind = 10; goto done;}
            // State 42 follows digits and a dot. A digit continues the fraction in 43 and 'e'
            // starts an exponent in 44; anything else ends the token, so 3. alone is kind 3.
            case 42: 
                if (ch >= '0' && ch <= '9') {tval.Append(valCh); NextCh(); goto case 43;}
                else if (ch == 'e') {tval.Append(valCh); NextCh(); goto case 44;}
                else {token.kind = 3; goto done;}
            case 43: 
                if (ch >= '0' && ch <= '9') {tval.Append(valCh); NextCh(); goto case 43;}
                else if (ch == 'e') {tval.Append(valCh); NextCh(); goto case 45;}
                else {token.kind = 3; goto done;}
            // 44 to 47 and 45 to 49 are two parallel exponent branches, one entered from 42 (no
            // fraction digits, as in 3.e5) and one from 43 (as in 3.25e-2). Each needs a digit,
            // optionally after a single sign, before it can end as kind 3.
            case 44: 
                if (ch >= '0' && ch <= '9') {tval.Append(valCh); NextCh(); goto case 46;}
                else if (ch == '+' || ch == '-') {tval.Append(valCh); NextCh(); goto case 47;}
                else {token.kind = ErrorKind; goto done;}
            case 45: 
                if (ch >= '0' && ch <= '9') {tval.Append(valCh); NextCh(); goto case 48;}
                else if (ch == '+' || ch == '-') {tval.Append(valCh); NextCh(); goto case 49;}
                else {token.kind = ErrorKind; goto done;}
            case 46: 
                if (ch >= '0' && ch <= '9') {tval.Append(valCh); NextCh(); goto case 46;}
                else {token.kind = 3; goto done;}
            case 47: 
                if (ch >= '0' && ch <= '9') {tval.Append(valCh); NextCh(); goto case 46;}
                else {token.kind = ErrorKind; goto done;}
            case 48: 
                if (ch >= '0' && ch <= '9') {tval.Append(valCh); NextCh(); goto case 48;}
                else {token.kind = 3; goto done;}
            case 49: 
                if (ch >= '0' && ch <= '9') {tval.Append(valCh); NextCh(); goto case 48;}
                else {token.kind = ErrorKind; goto done;}
            // States 50 to 58 end without looking at the next character, so their tokens are one
            // character long. The exception is 56, which is reached after '.' and '*'.
            case 50: {token.kind = 21; goto done;}
            case 51: {token.kind = 24; goto done;}
            case 52: {token.kind = 31; goto done;}
            case 53: {token.kind = 32; goto done;}
            case 54: {token.kind = 38; goto done;}
            case 55: {token.kind = 39; goto done;}
            case 56: {token.kind = 40; goto done;}
            case 57: {token.kind = 54; goto done;}
            case 58: {token.kind = 55; goto done;}
            // A '|' is only valid doubled: || passes 59 and 60 to become kind 56, while a single
            // bar is ErrorKind with val |.
            case 59: 
                if (ch == '|') {tval.Append(valCh); NextCh(); goto case 60;}
                else {token.kind = ErrorKind; goto done;}
            case 60: {token.kind = 56; goto done;}
            case 61: {token.kind = 57; goto done;}
            case 62: {token.kind = 58; goto done;}
            case 63: {token.kind = 60; goto done;}
            case 64: {token.kind = 64; goto done;}
            // Reached from state 265 for the pair ?=, kind 66.
            case 65: {token.kind = 66; goto done;}
            // States 66 to 70 finish catalog-name once 357 has matched catalog and the hyphen; the
            // kind is 90. As in every chain that follows a hyphen, a character off the expected
            // spelling ends the token as ErrorKind instead of returning to the identifier loop.
            // catalog-x thus yields the error token catalog- and leaves x for the next call.
            case 66: if (ch == 'n') {tval.Append(valCh); NextCh(); goto case 67;} else {token.kind = ErrorKind; goto done;}
            case 67: if (ch == 'a') {tval.Append(valCh); NextCh(); goto case 68;} else {token.kind = ErrorKind; goto done;}
            case 68: if (ch == 'm') {tval.Append(valCh); NextCh(); goto case 69;} else {token.kind = ErrorKind; goto done;}
            case 69: if (ch == 'e') {tval.Append(valCh); NextCh(); goto case 70;} else {token.kind = ErrorKind; goto done;}
            case 70: {token.kind = 90; goto done;}
            // States 71 to 87 are the three endings after character-set-, chosen in state 397:
            // catalog gives kind 91, name 92 and schema 93.
            case 71: if (ch == 'a') {tval.Append(valCh); NextCh(); goto case 72;} else {token.kind = ErrorKind; goto done;}
            case 72: if (ch == 't') {tval.Append(valCh); NextCh(); goto case 73;} else {token.kind = ErrorKind; goto done;}
            case 73: if (ch == 'a') {tval.Append(valCh); NextCh(); goto case 74;} else {token.kind = ErrorKind; goto done;}
            case 74: if (ch == 'l') {tval.Append(valCh); NextCh(); goto case 75;} else {token.kind = ErrorKind; goto done;}
            case 75: if (ch == 'o') {tval.Append(valCh); NextCh(); goto case 76;} else {token.kind = ErrorKind; goto done;}
            case 76: if (ch == 'g') {tval.Append(valCh); NextCh(); goto case 77;} else {token.kind = ErrorKind; goto done;}
            case 77: {token.kind = 91; goto done;}
            case 78: if (ch == 'a') {tval.Append(valCh); NextCh(); goto case 79;} else {token.kind = ErrorKind; goto done;}
            case 79: if (ch == 'm') {tval.Append(valCh); NextCh(); goto case 80;} else {token.kind = ErrorKind; goto done;}
            case 80: if (ch == 'e') {tval.Append(valCh); NextCh(); goto case 81;} else {token.kind = ErrorKind; goto done;}
            case 81: {token.kind = 92; goto done;}
            case 82: if (ch == 'c') {tval.Append(valCh); NextCh(); goto case 83;} else {token.kind = ErrorKind; goto done;}
            case 83: if (ch == 'h') {tval.Append(valCh); NextCh(); goto case 84;} else {token.kind = ErrorKind; goto done;}
            case 84: if (ch == 'e') {tval.Append(valCh); NextCh(); goto case 85;} else {token.kind = ErrorKind; goto done;}
            case 85: if (ch == 'm') {tval.Append(valCh); NextCh(); goto case 86;} else {token.kind = ErrorKind; goto done;}
            case 86: if (ch == 'a') {tval.Append(valCh); NextCh(); goto case 87;} else {token.kind = ErrorKind; goto done;}
            case 87: {token.kind = 93; goto done;}
            // 88 to 94 complete class-origin once state 325 has matched class and the hyphen; kind
            // 94.
            case 88: if (ch == 'o') {tval.Append(valCh); NextCh(); goto case 89;} else {token.kind = ErrorKind; goto done;}
            case 89: if (ch == 'r') {tval.Append(valCh); NextCh(); goto case 90;} else {token.kind = ErrorKind; goto done;}
            case 90: if (ch == 'i') {tval.Append(valCh); NextCh(); goto case 91;} else {token.kind = ErrorKind; goto done;}
            case 91: if (ch == 'g') {tval.Append(valCh); NextCh(); goto case 92;} else {token.kind = ErrorKind; goto done;}
            case 92: if (ch == 'i') {tval.Append(valCh); NextCh(); goto case 93;} else {token.kind = ErrorKind; goto done;}
            case 93: if (ch == 'n') {tval.Append(valCh); NextCh(); goto case 94;} else {token.kind = ErrorKind; goto done;}
            case 94: {token.kind = 94; goto done;}
            // 95 to 111 are the endings after collation- (state 386): catalog gives 96, name 97
            // and schema 98.
            case 95: if (ch == 'a') {tval.Append(valCh); NextCh(); goto case 96;} else {token.kind = ErrorKind; goto done;}
            case 96: if (ch == 't') {tval.Append(valCh); NextCh(); goto case 97;} else {token.kind = ErrorKind; goto done;}
            case 97: if (ch == 'a') {tval.Append(valCh); NextCh(); goto case 98;} else {token.kind = ErrorKind; goto done;}
            case 98: if (ch == 'l') {tval.Append(valCh); NextCh(); goto case 99;} else {token.kind = ErrorKind; goto done;}
            case 99: if (ch == 'o') {tval.Append(valCh); NextCh(); goto case 100;} else {token.kind = ErrorKind; goto done;}
            case 100: if (ch == 'g') {tval.Append(valCh); NextCh(); goto case 101;} else {token.kind = ErrorKind; goto done;}
            case 101: {token.kind = 96; goto done;}
            case 102: if (ch == 'a') {tval.Append(valCh); NextCh(); goto case 103;} else {token.kind = ErrorKind; goto done;}
            case 103: if (ch == 'm') {tval.Append(valCh); NextCh(); goto case 104;} else {token.kind = ErrorKind; goto done;}
            case 104: if (ch == 'e') {tval.Append(valCh); NextCh(); goto case 105;} else {token.kind = ErrorKind; goto done;}
            case 105: {token.kind = 97; goto done;}
            case 106: if (ch == 'c') {tval.Append(valCh); NextCh(); goto case 107;} else {token.kind = ErrorKind; goto done;}
            case 107: if (ch == 'h') {tval.Append(valCh); NextCh(); goto case 108;} else {token.kind = ErrorKind; goto done;}
            case 108: if (ch == 'e') {tval.Append(valCh); NextCh(); goto case 109;} else {token.kind = ErrorKind; goto done;}
            case 109: if (ch == 'm') {tval.Append(valCh); NextCh(); goto case 110;} else {token.kind = ErrorKind; goto done;}
            case 110: if (ch == 'a') {tval.Append(valCh); NextCh(); goto case 111;} else {token.kind = ErrorKind; goto done;}
            case 111: {token.kind = 98; goto done;}
            // 112 to 116 complete column-name after state 344, kind 99.
            case 112: if (ch == 'n') {tval.Append(valCh); NextCh(); goto case 113;} else {token.kind = ErrorKind; goto done;}
            case 113: if (ch == 'a') {tval.Append(valCh); NextCh(); goto case 114;} else {token.kind = ErrorKind; goto done;}
            case 114: if (ch == 'm') {tval.Append(valCh); NextCh(); goto case 115;} else {token.kind = ErrorKind; goto done;}
            case 115: if (ch == 'e') {tval.Append(valCh); NextCh(); goto case 116;} else {token.kind = ErrorKind; goto done;}
            case 116: {token.kind = 99; goto done;}
            // 117 to 125 complete command-function after 360, kind 100. The same letters are
            // spelled again in 173 to 181 for dynamic-function, because each path must end in its
            // own kind.
            case 117: if (ch == 'f') {tval.Append(valCh); NextCh(); goto case 118;} else {token.kind = ErrorKind; goto done;}
            case 118: if (ch == 'u') {tval.Append(valCh); NextCh(); goto case 119;} else {token.kind = ErrorKind; goto done;}
            case 119: if (ch == 'n') {tval.Append(valCh); NextCh(); goto case 120;} else {token.kind = ErrorKind; goto done;}
            case 120: if (ch == 'c') {tval.Append(valCh); NextCh(); goto case 121;} else {token.kind = ErrorKind; goto done;}
            case 121: if (ch == 't') {tval.Append(valCh); NextCh(); goto case 122;} else {token.kind = ErrorKind; goto done;}
            case 122: if (ch == 'i') {tval.Append(valCh); NextCh(); goto case 123;} else {token.kind = ErrorKind; goto done;}
            case 123: if (ch == 'o') {tval.Append(valCh); NextCh(); goto case 124;} else {token.kind = ErrorKind; goto done;}
            case 124: if (ch == 'n') {tval.Append(valCh); NextCh(); goto case 125;} else {token.kind = ErrorKind; goto done;}
            case 125: {token.kind = 100; goto done;}
            // 126 to 132 complete condition-number after 380, kind 102.
            case 126: if (ch == 'n') {tval.Append(valCh); NextCh(); goto case 127;} else {token.kind = ErrorKind; goto done;}
            case 127: if (ch == 'u') {tval.Append(valCh); NextCh(); goto case 128;} else {token.kind = ErrorKind; goto done;}
            case 128: if (ch == 'm') {tval.Append(valCh); NextCh(); goto case 129;} else {token.kind = ErrorKind; goto done;}
            case 129: if (ch == 'b') {tval.Append(valCh); NextCh(); goto case 130;} else {token.kind = ErrorKind; goto done;}
            case 130: if (ch == 'e') {tval.Append(valCh); NextCh(); goto case 131;} else {token.kind = ErrorKind; goto done;}
            case 131: if (ch == 'r') {tval.Append(valCh); NextCh(); goto case 132;} else {token.kind = ErrorKind; goto done;}
            case 132: {token.kind = 102; goto done;}
            // 133 to 137 complete connection-name after 387, kind 103.
            case 133: if (ch == 'n') {tval.Append(valCh); NextCh(); goto case 134;} else {token.kind = ErrorKind; goto done;}
            case 134: if (ch == 'a') {tval.Append(valCh); NextCh(); goto case 135;} else {token.kind = ErrorKind; goto done;}
            case 135: if (ch == 'm') {tval.Append(valCh); NextCh(); goto case 136;} else {token.kind = ErrorKind; goto done;}
            case 136: if (ch == 'e') {tval.Append(valCh); NextCh(); goto case 137;} else {token.kind = ErrorKind; goto done;}
            case 137: {token.kind = 103; goto done;}
            // 138 to 154 are the endings after constraint- (state 391): catalog 104, name 105,
            // schema 106.
            case 138: if (ch == 'a') {tval.Append(valCh); NextCh(); goto case 139;} else {token.kind = ErrorKind; goto done;}
            case 139: if (ch == 't') {tval.Append(valCh); NextCh(); goto case 140;} else {token.kind = ErrorKind; goto done;}
            case 140: if (ch == 'a') {tval.Append(valCh); NextCh(); goto case 141;} else {token.kind = ErrorKind; goto done;}
            case 141: if (ch == 'l') {tval.Append(valCh); NextCh(); goto case 142;} else {token.kind = ErrorKind; goto done;}
            case 142: if (ch == 'o') {tval.Append(valCh); NextCh(); goto case 143;} else {token.kind = ErrorKind; goto done;}
            case 143: if (ch == 'g') {tval.Append(valCh); NextCh(); goto case 144;} else {token.kind = ErrorKind; goto done;}
            case 144: {token.kind = 104; goto done;}
            case 145: if (ch == 'a') {tval.Append(valCh); NextCh(); goto case 146;} else {token.kind = ErrorKind; goto done;}
            case 146: if (ch == 'm') {tval.Append(valCh); NextCh(); goto case 147;} else {token.kind = ErrorKind; goto done;}
            case 147: if (ch == 'e') {tval.Append(valCh); NextCh(); goto case 148;} else {token.kind = ErrorKind; goto done;}
            case 148: {token.kind = 105; goto done;}
            case 149: if (ch == 'c') {tval.Append(valCh); NextCh(); goto case 150;} else {token.kind = ErrorKind; goto done;}
            case 150: if (ch == 'h') {tval.Append(valCh); NextCh(); goto case 151;} else {token.kind = ErrorKind; goto done;}
            case 151: if (ch == 'e') {tval.Append(valCh); NextCh(); goto case 152;} else {token.kind = ErrorKind; goto done;}
            case 152: if (ch == 'm') {tval.Append(valCh); NextCh(); goto case 153;} else {token.kind = ErrorKind; goto done;}
            case 153: if (ch == 'a') {tval.Append(valCh); NextCh(); goto case 154;} else {token.kind = ErrorKind; goto done;}
            case 154: {token.kind = 106; goto done;}
            // 155 to 159 complete cursor-name after 349, kind 107.
            case 155: if (ch == 'n') {tval.Append(valCh); NextCh(); goto case 156;} else {token.kind = ErrorKind; goto done;}
            case 156: if (ch == 'a') {tval.Append(valCh); NextCh(); goto case 157;} else {token.kind = ErrorKind; goto done;}
            case 157: if (ch == 'm') {tval.Append(valCh); NextCh(); goto case 158;} else {token.kind = ErrorKind; goto done;}
            case 158: if (ch == 'e') {tval.Append(valCh); NextCh(); goto case 159;} else {token.kind = ErrorKind; goto done;}
            case 159: {token.kind = 107; goto done;}
            // After datetime-interval-, state 402 splits into code (160 to 163, kind 109) and
            // precision (164 to 172, kind 110).
            case 160: if (ch == 'o') {tval.Append(valCh); NextCh(); goto case 161;} else {token.kind = ErrorKind; goto done;}
            case 161: if (ch == 'd') {tval.Append(valCh); NextCh(); goto case 162;} else {token.kind = ErrorKind; goto done;}
            case 162: if (ch == 'e') {tval.Append(valCh); NextCh(); goto case 163;} else {token.kind = ErrorKind; goto done;}
            case 163: {token.kind = 109; goto done;}
            case 164: if (ch == 'r') {tval.Append(valCh); NextCh(); goto case 165;} else {token.kind = ErrorKind; goto done;}
            case 165: if (ch == 'e') {tval.Append(valCh); NextCh(); goto case 166;} else {token.kind = ErrorKind; goto done;}
            case 166: if (ch == 'c') {tval.Append(valCh); NextCh(); goto case 167;} else {token.kind = ErrorKind; goto done;}
            case 167: if (ch == 'i') {tval.Append(valCh); NextCh(); goto case 168;} else {token.kind = ErrorKind; goto done;}
            case 168: if (ch == 's') {tval.Append(valCh); NextCh(); goto case 169;} else {token.kind = ErrorKind; goto done;}
            case 169: if (ch == 'i') {tval.Append(valCh); NextCh(); goto case 170;} else {token.kind = ErrorKind; goto done;}
            case 170: if (ch == 'o') {tval.Append(valCh); NextCh(); goto case 171;} else {token.kind = ErrorKind; goto done;}
            case 171: if (ch == 'n') {tval.Append(valCh); NextCh(); goto case 172;} else {token.kind = ErrorKind; goto done;}
            case 172: {token.kind = 110; goto done;}
            // 173 to 181 complete dynamic-function after 365, kind 111.
            case 173: if (ch == 'f') {tval.Append(valCh); NextCh(); goto case 174;} else {token.kind = ErrorKind; goto done;}
            case 174: if (ch == 'u') {tval.Append(valCh); NextCh(); goto case 175;} else {token.kind = ErrorKind; goto done;}
            case 175: if (ch == 'n') {tval.Append(valCh); NextCh(); goto case 176;} else {token.kind = ErrorKind; goto done;}
            case 176: if (ch == 'c') {tval.Append(valCh); NextCh(); goto case 177;} else {token.kind = ErrorKind; goto done;}
            case 177: if (ch == 't') {tval.Append(valCh); NextCh(); goto case 178;} else {token.kind = ErrorKind; goto done;}
            case 178: if (ch == 'i') {tval.Append(valCh); NextCh(); goto case 179;} else {token.kind = ErrorKind; goto done;}
            case 179: if (ch == 'o') {tval.Append(valCh); NextCh(); goto case 180;} else {token.kind = ErrorKind; goto done;}
            case 180: if (ch == 'n') {tval.Append(valCh); NextCh(); goto case 181;} else {token.kind = ErrorKind; goto done;}
            case 181: {token.kind = 111; goto done;}
            // After message-, state 375 picks length (182 to 187, kind 114), octet-length (188 to
            // 199, kind 115) or text (200 to 203, kind 116). The inner hyphen of octet-length is
            // matched in 192 like any other letter.
            case 182: if (ch == 'e') {tval.Append(valCh); NextCh(); goto case 183;} else {token.kind = ErrorKind; goto done;}
            case 183: if (ch == 'n') {tval.Append(valCh); NextCh(); goto case 184;} else {token.kind = ErrorKind; goto done;}
            case 184: if (ch == 'g') {tval.Append(valCh); NextCh(); goto case 185;} else {token.kind = ErrorKind; goto done;}
            case 185: if (ch == 't') {tval.Append(valCh); NextCh(); goto case 186;} else {token.kind = ErrorKind; goto done;}
            case 186: if (ch == 'h') {tval.Append(valCh); NextCh(); goto case 187;} else {token.kind = ErrorKind; goto done;}
            case 187: {token.kind = 114; goto done;}
            case 188: if (ch == 'c') {tval.Append(valCh); NextCh(); goto case 189;} else {token.kind = ErrorKind; goto done;}
            case 189: if (ch == 't') {tval.Append(valCh); NextCh(); goto case 190;} else {token.kind = ErrorKind; goto done;}
            case 190: if (ch == 'e') {tval.Append(valCh); NextCh(); goto case 191;} else {token.kind = ErrorKind; goto done;}
            case 191: if (ch == 't') {tval.Append(valCh); NextCh(); goto case 192;} else {token.kind = ErrorKind; goto done;}
            case 192: if (ch == '-') {tval.Append(valCh); NextCh(); goto case 193;} else {token.kind = ErrorKind; goto done;}
            case 193: if (ch == 'l') {tval.Append(valCh); NextCh(); goto case 194;} else {token.kind = ErrorKind; goto done;}
            case 194: if (ch == 'e') {tval.Append(valCh); NextCh(); goto case 195;} else {token.kind = ErrorKind; goto done;}
            case 195: if (ch == 'n') {tval.Append(valCh); NextCh(); goto case 196;} else {token.kind = ErrorKind; goto done;}
            case 196: if (ch == 'g') {tval.Append(valCh); NextCh(); goto case 197;} else {token.kind = ErrorKind; goto done;}
            case 197: if (ch == 't') {tval.Append(valCh); NextCh(); goto case 198;} else {token.kind = ErrorKind; goto done;}
            case 198: if (ch == 'h') {tval.Append(valCh); NextCh(); goto case 199;} else {token.kind = ErrorKind; goto done;}
            case 199: {token.kind = 115; goto done;}
            case 200: if (ch == 'e') {tval.Append(valCh); NextCh(); goto case 201;} else {token.kind = ErrorKind; goto done;}
            case 201: if (ch == 'x') {tval.Append(valCh); NextCh(); goto case 202;} else {token.kind = ErrorKind; goto done;}
            case 202: if (ch == 't') {tval.Append(valCh); NextCh(); goto case 203;} else {token.kind = ErrorKind; goto done;}
            case 203: {token.kind = 116; goto done;}
            // After returned-, state 384 picks length (204 to 209, kind 125), octet-length (210 to
            // 221, kind 126) or sqlstate (222 to 229, kind 127).
            case 204: if (ch == 'e') {tval.Append(valCh); NextCh(); goto case 205;} else {token.kind = ErrorKind; goto done;}
            case 205: if (ch == 'n') {tval.Append(valCh); NextCh(); goto case 206;} else {token.kind = ErrorKind; goto done;}
            case 206: if (ch == 'g') {tval.Append(valCh); NextCh(); goto case 207;} else {token.kind = ErrorKind; goto done;}
            case 207: if (ch == 't') {tval.Append(valCh); NextCh(); goto case 208;} else {token.kind = ErrorKind; goto done;}
            case 208: if (ch == 'h') {tval.Append(valCh); NextCh(); goto case 209;} else {token.kind = ErrorKind; goto done;}
            case 209: {token.kind = 125; goto done;}
            case 210: if (ch == 'c') {tval.Append(valCh); NextCh(); goto case 211;} else {token.kind = ErrorKind; goto done;}
            case 211: if (ch == 't') {tval.Append(valCh); NextCh(); goto case 212;} else {token.kind = ErrorKind; goto done;}
            case 212: if (ch == 'e') {tval.Append(valCh); NextCh(); goto case 213;} else {token.kind = ErrorKind; goto done;}
            case 213: if (ch == 't') {tval.Append(valCh); NextCh(); goto case 214;} else {token.kind = ErrorKind; goto done;}
            case 214: if (ch == '-') {tval.Append(valCh); NextCh(); goto case 215;} else {token.kind = ErrorKind; goto done;}
            case 215: if (ch == 'l') {tval.Append(valCh); NextCh(); goto case 216;} else {token.kind = ErrorKind; goto done;}
            case 216: if (ch == 'e') {tval.Append(valCh); NextCh(); goto case 217;} else {token.kind = ErrorKind; goto done;}
            case 217: if (ch == 'n') {tval.Append(valCh); NextCh(); goto case 218;} else {token.kind = ErrorKind; goto done;}
            case 218: if (ch == 'g') {tval.Append(valCh); NextCh(); goto case 219;} else {token.kind = ErrorKind; goto done;}
            case 219: if (ch == 't') {tval.Append(valCh); NextCh(); goto case 220;} else {token.kind = ErrorKind; goto done;}
            case 220: if (ch == 'h') {tval.Append(valCh); NextCh(); goto case 221;} else {token.kind = ErrorKind; goto done;}
            case 221: {token.kind = 126; goto done;}
            case 222: if (ch == 'q') {tval.Append(valCh); NextCh(); goto case 223;} else {token.kind = ErrorKind; goto done;}
            case 223: if (ch == 'l') {tval.Append(valCh); NextCh(); goto case 224;} else {token.kind = ErrorKind; goto done;}
            case 224: if (ch == 's') {tval.Append(valCh); NextCh(); goto case 225;} else {token.kind = ErrorKind; goto done;}
            case 225: if (ch == 't') {tval.Append(valCh); NextCh(); goto case 226;} else {token.kind = ErrorKind; goto done;}
            case 226: if (ch == 'a') {tval.Append(valCh); NextCh(); goto case 227;} else {token.kind = ErrorKind; goto done;}
            case 227: if (ch == 't') {tval.Append(valCh); NextCh(); goto case 228;} else {token.kind = ErrorKind; goto done;}
            case 228: if (ch == 'e') {tval.Append(valCh); NextCh(); goto case 229;} else {token.kind = ErrorKind; goto done;}
            case 229: {token.kind = 127; goto done;}
            // 230 to 235 complete row-count after 300, kind 128.
            case 230: if (ch == 'c') {tval.Append(valCh); NextCh(); goto case 231;} else {token.kind = ErrorKind; goto done;}
            case 231: if (ch == 'o') {tval.Append(valCh); NextCh(); goto case 232;} else {token.kind = ErrorKind; goto done;}
            case 232: if (ch == 'u') {tval.Append(valCh); NextCh(); goto case 233;} else {token.kind = ErrorKind; goto done;}
            case 233: if (ch == 'n') {tval.Append(valCh); NextCh(); goto case 234;} else {token.kind = ErrorKind; goto done;}
            case 234: if (ch == 't') {tval.Append(valCh); NextCh(); goto case 235;} else {token.kind = ErrorKind; goto done;}
            case 235: {token.kind = 128; goto done;}
            // 236 to 240 complete schema-name after 354, kind 130.
            case 236: if (ch == 'n') {tval.Append(valCh); NextCh(); goto case 237;} else {token.kind = ErrorKind; goto done;}
            case 237: if (ch == 'a') {tval.Append(valCh); NextCh(); goto case 238;} else {token.kind = ErrorKind; goto done;}
            case 238: if (ch == 'm') {tval.Append(valCh); NextCh(); goto case 239;} else {token.kind = ErrorKind; goto done;}
            case 239: if (ch == 'e') {tval.Append(valCh); NextCh(); goto case 240;} else {token.kind = ErrorKind; goto done;}
            case 240: {token.kind = 130; goto done;}
            // 241 to 245 complete server-name after 355, kind 132.
            case 241: if (ch == 'n') {tval.Append(valCh); NextCh(); goto case 242;} else {token.kind = ErrorKind; goto done;}
            case 242: if (ch == 'a') {tval.Append(valCh); NextCh(); goto case 243;} else {token.kind = ErrorKind; goto done;}
            case 243: if (ch == 'm') {tval.Append(valCh); NextCh(); goto case 244;} else {token.kind = ErrorKind; goto done;}
            case 244: if (ch == 'e') {tval.Append(valCh); NextCh(); goto case 245;} else {token.kind = ErrorKind; goto done;}
            case 245: {token.kind = 132; goto done;}
            // 246 to 252 complete subclass-origin after 377, kind 133.
            case 246: if (ch == 'o') {tval.Append(valCh); NextCh(); goto case 247;} else {token.kind = ErrorKind; goto done;}
            case 247: if (ch == 'r') {tval.Append(valCh); NextCh(); goto case 248;} else {token.kind = ErrorKind; goto done;}
            case 248: if (ch == 'i') {tval.Append(valCh); NextCh(); goto case 249;} else {token.kind = ErrorKind; goto done;}
            case 249: if (ch == 'g') {tval.Append(valCh); NextCh(); goto case 250;} else {token.kind = ErrorKind; goto done;}
            case 250: if (ch == 'i') {tval.Append(valCh); NextCh(); goto case 251;} else {token.kind = ErrorKind; goto done;}
            case 251: if (ch == 'n') {tval.Append(valCh); NextCh(); goto case 252;} else {token.kind = ErrorKind; goto done;}
            case 252: {token.kind = 133; goto done;}
            // 253 to 257 complete table-name after 340, kind 134. None of these final states
            // checks the character that follows, so table-names gives a kind-134 token table-name
            // followed by the identifier s.
            case 253: if (ch == 'n') {tval.Append(valCh); NextCh(); goto case 254;} else {token.kind = ErrorKind; goto done;}
            case 254: if (ch == 'a') {tval.Append(valCh); NextCh(); goto case 255;} else {token.kind = ErrorKind; goto done;}
            case 255: if (ch == 'm') {tval.Append(valCh); NextCh(); goto case 256;} else {token.kind = ErrorKind; goto done;}
            case 256: if (ch == 'e') {tval.Append(valCh); NextCh(); goto case 257;} else {token.kind = ErrorKind; goto done;}
            case 257: {token.kind = 134; goto done;}
            // Final states for two-character comparisons, entered from 272, 273 and 274: <> is
            // 142, != 143, <= 144, !> 145, >= 147 and !< 148.
            case 258: {token.kind = 142; goto done;}
            case 259: {token.kind = 143; goto done;}
            case 260: {token.kind = 144; goto done;}
            case 261: {token.kind = 145; goto done;}
            case 262: {token.kind = 147; goto done;}
            case 263: {token.kind = 148; goto done;}
            // After '.', a digit means a number such as .5 and continues in state 1, and '*' forms
            // the two-character .* of kind 40. Anything else makes the dot alone kind 87, so a.b
            // scans as identifier, dot, identifier.
            case 264: 
                if (ch >= '0' && ch <= '9') {tval.Append(valCh); NextCh(); goto case 1;}
                else if (ch == '*') {tval.Append(valCh); NextCh(); goto case 56;}
                else {token.kind = 87; goto done;}
            // After '?', an identifier character, '[' or a double quote starts one of the three
            // name forms, and '=' gives ?= through state 65. Otherwise the lone ? is kind 8, the
            // same kind as the named forms.
            case 265: 
                if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 17;}
                else if (ch == '[') {tval.Append(valCh); NextCh(); goto case 18;}
                else if (ch == '"') {tval.Append(valCh); NextCh(); goto case 21;}
                else if (ch == '=') {tval.Append(valCh); NextCh(); goto case 65;}
                else {token.kind = 8; goto done;}
            // Branch point after c: a, h, l, o and u lead toward catalog-name, character-set-,
            // class-origin, the co- names and cursor-name. Any other identifier character drops
            // into the plain identifier loop, and a non-identifier character makes the single c an
            // identifier.
            case 266: 
                if (ch == 'a') {tval.Append(valCh); NextCh(); goto case 275;}
                else if (ch == 'h') {tval.Append(valCh); NextCh(); goto case 276;}
                else if (ch == 'l') {tval.Append(valCh); NextCh(); goto case 277;}
                else if (ch == 'o') {tval.Append(valCh); NextCh(); goto case 278;}
                else if (ch == 'u') {tval.Append(valCh); NextCh(); goto case 279;}
                else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;}
                else goto identifier;
            // After d, a leads toward date and datetime-interval-, and y toward dynamic-function.
            case 267: 
                if (ch == 'a') {tval.Append(valCh); NextCh(); goto case 280;}
                else if (ch == 'y') {tval.Append(valCh); NextCh(); goto case 281;}
                else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;}
                else goto identifier;
            // After m only e continues, toward message-; anything else is handled as an ordinary
            // identifier.
            case 268: 
                if (ch == 'e') {tval.Append(valCh); NextCh(); goto case 282;}
                else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;}
                else goto identifier;
            // After r, e leads to returned- and o to row-count. return itself passes through 353
            // and leaves through the identifier label, where CheckLiteral gives it kind 88.
            case 269: 
                if (ch == 'e') {tval.Append(valCh); NextCh(); goto case 283;}
                else if (ch == 'o') {tval.Append(valCh); NextCh(); goto case 284;}
                else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;}
                else goto identifier;
            // After s, c leads to schema-name, e to server-name and u to subclass-origin. select
            // leaves state 286 for the identifier loop at its l, because 286 only continues the
            // prefix on r, and CheckLiteral then gives it kind 35.
            case 270: 
                if (ch == 'c') {tval.Append(valCh); NextCh(); goto case 285;}
                else if (ch == 'e') {tval.Append(valCh); NextCh(); goto case 286;}
                else if (ch == 'u') {tval.Append(valCh); NextCh(); goto case 287;}
                else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;}
                else goto identifier;
            // After t only a continues, toward table-name.
            case 271: 
                if (ch == 'a') {tval.Append(valCh); NextCh(); goto case 288;}
                else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;}
                else goto identifier;
            // '<' followed by '>' or '=' forms <> or <=. Otherwise the '<' alone is kind 146 and
            // the next character is left for the next call.
            case 272: 
                if (ch == '>') {tval.Append(valCh); NextCh(); goto case 258;}
                else if (ch == '=') {tval.Append(valCh); NextCh(); goto case 260;}
                else {token.kind = 146; goto done;}
            // '!' is never a token alone: it must be followed by '=', '>' or '<', or the token is
            // ErrorKind with val !.
            case 273: 
                if (ch == '=') {tval.Append(valCh); NextCh(); goto case 259;}
                else if (ch == '>') {tval.Append(valCh); NextCh(); goto case 261;}
                else if (ch == '<') {tval.Append(valCh); NextCh(); goto case 263;}
                else {token.kind = ErrorKind; goto done;}
            // '>' followed by '=' is >= (kind 147); alone it is kind 149, the highest kind this
            // scanner produces.
            case 274: 
                if (ch == '=') {tval.Append(valCh); NextCh(); goto case 262;}
                else {token.kind = 149; goto done;}
            // Each prefix state from here to 382 continues one fixed spelling. A different
            // identifier character falls into state 8, so longer ordinary words such as cast or
            // count still scan as identifiers, and a non-identifier character ends the word
            // through the identifier label.
            case 275: if (ch == 't') {tval.Append(valCh); NextCh(); goto case 289;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 276: if (ch == 'a') {tval.Append(valCh); NextCh(); goto case 290;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 277: if (ch == 'a') {tval.Append(valCh); NextCh(); goto case 291;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            // After co, l leads to collation- and column-name, m to command-function, and n to
            // condition-number, connection-name and constraint-.
            case 278: 
                if (ch == 'l') {tval.Append(valCh); NextCh(); goto case 292;}
                else if (ch == 'm') {tval.Append(valCh); NextCh(); goto case 293;}
                else if (ch == 'n') {tval.Append(valCh); NextCh(); goto case 294;}
                else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;}
                else goto identifier;
            case 279: if (ch == 'r') {tval.Append(valCh); NextCh(); goto case 295;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 280: if (ch == 't') {tval.Append(valCh); NextCh(); goto case 296;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 281: if (ch == 'n') {tval.Append(valCh); NextCh(); goto case 297;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 282: if (ch == 's') {tval.Append(valCh); NextCh(); goto case 298;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 283: if (ch == 't') {tval.Append(valCh); NextCh(); goto case 299;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 284: if (ch == 'w') {tval.Append(valCh); NextCh(); goto case 300;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 285: if (ch == 'h') {tval.Append(valCh); NextCh(); goto case 301;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 286: if (ch == 'r') {tval.Append(valCh); NextCh(); goto case 302;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 287: if (ch == 'b') {tval.Append(valCh); NextCh(); goto case 303;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 288: if (ch == 'b') {tval.Append(valCh); NextCh(); goto case 304;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 289: if (ch == 'a') {tval.Append(valCh); NextCh(); goto case 305;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 290: if (ch == 'r') {tval.Append(valCh); NextCh(); goto case 306;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 291: if (ch == 's') {tval.Append(valCh); NextCh(); goto case 307;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            // After col, a second l heads for collation and u for column.
            case 292: 
                if (ch == 'l') {tval.Append(valCh); NextCh(); goto case 308;}
                else if (ch == 'u') {tval.Append(valCh); NextCh(); goto case 309;}
                else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;}
                else goto identifier;
            case 293: if (ch == 'm') {tval.Append(valCh); NextCh(); goto case 310;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            // After con, d, n and s separate condition, connection and constraint.
            case 294: 
                if (ch == 'd') {tval.Append(valCh); NextCh(); goto case 311;}
                else if (ch == 'n') {tval.Append(valCh); NextCh(); goto case 312;}
                else if (ch == 's') {tval.Append(valCh); NextCh(); goto case 313;}
                else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;}
                else goto identifier;
            case 295: if (ch == 's') {tval.Append(valCh); NextCh(); goto case 314;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 296: if (ch == 'e') {tval.Append(valCh); NextCh(); goto case 315;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 297: if (ch == 'a') {tval.Append(valCh); NextCh(); goto case 316;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 298: if (ch == 's') {tval.Append(valCh); NextCh(); goto case 317;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 299: if (ch == 'u') {tval.Append(valCh); NextCh(); goto case 318;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            // The hyphen is accepted only right after row, and from there state 230 no longer
            // falls back to identifiers. row-count is therefore one kind-128 token, while row-1
            // ends as ErrorKind with val row- and leaves 1 for the next token.
            case 300: if (ch == '-') {tval.Append(valCh); NextCh(); goto case 230;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 301: if (ch == 'e') {tval.Append(valCh); NextCh(); goto case 319;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 302: if (ch == 'v') {tval.Append(valCh); NextCh(); goto case 320;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 303: if (ch == 'c') {tval.Append(valCh); NextCh(); goto case 321;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 304: if (ch == 'l') {tval.Append(valCh); NextCh(); goto case 322;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 305: if (ch == 'l') {tval.Append(valCh); NextCh(); goto case 323;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 306: if (ch == 'a') {tval.Append(valCh); NextCh(); goto case 324;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 307: if (ch == 's') {tval.Append(valCh); NextCh(); goto case 325;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 308: if (ch == 'a') {tval.Append(valCh); NextCh(); goto case 326;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 309: if (ch == 'm') {tval.Append(valCh); NextCh(); goto case 327;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 310: if (ch == 'a') {tval.Append(valCh); NextCh(); goto case 328;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 311: if (ch == 'i') {tval.Append(valCh); NextCh(); goto case 329;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 312: if (ch == 'e') {tval.Append(valCh); NextCh(); goto case 330;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 313: if (ch == 't') {tval.Append(valCh); NextCh(); goto case 331;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 314: if (ch == 'o') {tval.Append(valCh); NextCh(); goto case 332;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 315: if (ch == 't') {tval.Append(valCh); NextCh(); goto case 333;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 316: if (ch == 'm') {tval.Append(valCh); NextCh(); goto case 334;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 317: if (ch == 'a') {tval.Append(valCh); NextCh(); goto case 335;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 318: if (ch == 'r') {tval.Append(valCh); NextCh(); goto case 336;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 319: if (ch == 'm') {tval.Append(valCh); NextCh(); goto case 337;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 320: if (ch == 'e') {tval.Append(valCh); NextCh(); goto case 338;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 321: if (ch == 'l') {tval.Append(valCh); NextCh(); goto case 339;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 322: if (ch == 'e') {tval.Append(valCh); NextCh(); goto case 340;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 323: if (ch == 'o') {tval.Append(valCh); NextCh(); goto case 341;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 324: if (ch == 'c') {tval.Append(valCh); NextCh(); goto case 342;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            // class followed by a hyphen commits to class-origin in state 88.
            case 325: if (ch == '-') {tval.Append(valCh); NextCh(); goto case 88;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 326: if (ch == 't') {tval.Append(valCh); NextCh(); goto case 343;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 327: if (ch == 'n') {tval.Append(valCh); NextCh(); goto case 344;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 328: if (ch == 'n') {tval.Append(valCh); NextCh(); goto case 345;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 329: if (ch == 't') {tval.Append(valCh); NextCh(); goto case 346;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 330: if (ch == 'c') {tval.Append(valCh); NextCh(); goto case 347;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 331: if (ch == 'r') {tval.Append(valCh); NextCh(); goto case 348;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 332: if (ch == 'r') {tval.Append(valCh); NextCh(); goto case 349;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 333: if (ch == 'i') {tval.Append(valCh); NextCh(); goto case 350;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 334: if (ch == 'i') {tval.Append(valCh); NextCh(); goto case 351;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 335: if (ch == 'g') {tval.Append(valCh); NextCh(); goto case 352;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 336: if (ch == 'n') {tval.Append(valCh); NextCh(); goto case 353;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 337: if (ch == 'a') {tval.Append(valCh); NextCh(); goto case 354;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 338: if (ch == 'r') {tval.Append(valCh); NextCh(); goto case 355;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 339: if (ch == 'a') {tval.Append(valCh); NextCh(); goto case 356;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            // table followed by a hyphen commits to table-name in state 253.
            case 340: if (ch == '-') {tval.Append(valCh); NextCh(); goto case 253;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 341: if (ch == 'g') {tval.Append(valCh); NextCh(); goto case 357;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 342: if (ch == 't') {tval.Append(valCh); NextCh(); goto case 358;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 343: if (ch == 'i') {tval.Append(valCh); NextCh(); goto case 359;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 344: if (ch == '-') {tval.Append(valCh); NextCh(); goto case 112;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 345: if (ch == 'd') {tval.Append(valCh); NextCh(); goto case 360;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 346: if (ch == 'i') {tval.Append(valCh); NextCh(); goto case 361;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 347: if (ch == 't') {tval.Append(valCh); NextCh(); goto case 362;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 348: if (ch == 'a') {tval.Append(valCh); NextCh(); goto case 363;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 349: if (ch == '-') {tval.Append(valCh); NextCh(); goto case 155;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 350: if (ch == 'm') {tval.Append(valCh); NextCh(); goto case 364;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 351: if (ch == 'c') {tval.Append(valCh); NextCh(); goto case 365;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 352: if (ch == 'e') {tval.Append(valCh); NextCh(); goto case 366;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 353: if (ch == 'e') {tval.Append(valCh); NextCh(); goto case 367;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 354: if (ch == '-') {tval.Append(valCh); NextCh(); goto case 236;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 355: if (ch == '-') {tval.Append(valCh); NextCh(); goto case 241;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 356: if (ch == 's') {tval.Append(valCh); NextCh(); goto case 368;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 357: if (ch == '-') {tval.Append(valCh); NextCh(); goto case 66;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 358: if (ch == 'e') {tval.Append(valCh); NextCh(); goto case 369;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 359: if (ch == 'o') {tval.Append(valCh); NextCh(); goto case 370;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 360: if (ch == '-') {tval.Append(valCh); NextCh(); goto case 117;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 361: if (ch == 'o') {tval.Append(valCh); NextCh(); goto case 371;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 362: if (ch == 'i') {tval.Append(valCh); NextCh(); goto case 372;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 363: if (ch == 'i') {tval.Append(valCh); NextCh(); goto case 373;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 364: if (ch == 'e') {tval.Append(valCh); NextCh(); goto case 374;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 365: if (ch == '-') {tval.Append(valCh); NextCh(); goto case 173;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 366: if (ch == '-') {tval.Append(valCh); NextCh(); goto case 375;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 367: if (ch == 'd') {tval.Append(valCh); NextCh(); goto case 376;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 368: if (ch == 's') {tval.Append(valCh); NextCh(); goto case 377;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 369: if (ch == 'r') {tval.Append(valCh); NextCh(); goto case 378;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 370: if (ch == 'n') {tval.Append(valCh); NextCh(); goto case 379;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 371: if (ch == 'n') {tval.Append(valCh); NextCh(); goto case 380;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 372: if (ch == 'o') {tval.Append(valCh); NextCh(); goto case 381;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 373: if (ch == 'n') {tval.Append(valCh); NextCh(); goto case 382;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            // datetime followed by a hyphen enters 383. Like 385, 389 and the states after them,
            // 383 has no identifier fallback, so interval must follow exactly.
            case 374: if (ch == '-') {tval.Append(valCh); NextCh(); goto case 383;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            // Branch after message-: l, o or t pick length, octet-length or text, and anything
            // else is ErrorKind.
            case 375: 
                if (ch == 'l') {tval.Append(valCh); NextCh(); goto case 182;}
                else if (ch == 'o') {tval.Append(valCh); NextCh(); goto case 188;}
                else if (ch == 't') {tval.Append(valCh); NextCh(); goto case 200;}
                else {token.kind = ErrorKind; goto done;}
            case 376: if (ch == '-') {tval.Append(valCh); NextCh(); goto case 384;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 377: if (ch == '-') {tval.Append(valCh); NextCh(); goto case 246;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 378: if (ch == '-') {tval.Append(valCh); NextCh(); goto case 385;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 379: if (ch == '-') {tval.Append(valCh); NextCh(); goto case 386;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 380: if (ch == '-') {tval.Append(valCh); NextCh(); goto case 126;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 381: if (ch == 'n') {tval.Append(valCh); NextCh(); goto case 387;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 382: if (ch == 't') {tval.Append(valCh); NextCh(); goto case 388;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 383: if (ch == 'i') {tval.Append(valCh); NextCh(); goto case 389;} else {token.kind = ErrorKind; goto done;}
            // Branch after returned-: l, o or s pick length, octet-length or sqlstate.
            case 384: 
                if (ch == 'l') {tval.Append(valCh); NextCh(); goto case 204;}
                else if (ch == 'o') {tval.Append(valCh); NextCh(); goto case 210;}
                else if (ch == 's') {tval.Append(valCh); NextCh(); goto case 222;}
                else {token.kind = ErrorKind; goto done;}
            // After character-, only set- may follow, spelled out in 385, 390, 393 and 395, before
            // 397 chooses among catalog, name and schema.
            case 385: if (ch == 's') {tval.Append(valCh); NextCh(); goto case 390;} else {token.kind = ErrorKind; goto done;}
            // Branch after collation-: c, n or s pick catalog, name or schema.
            case 386: 
                if (ch == 'c') {tval.Append(valCh); NextCh(); goto case 95;}
                else if (ch == 'n') {tval.Append(valCh); NextCh(); goto case 102;}
                else if (ch == 's') {tval.Append(valCh); NextCh(); goto case 106;}
                else {token.kind = ErrorKind; goto done;}
            case 387: if (ch == '-') {tval.Append(valCh); NextCh(); goto case 133;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 388: if (ch == '-') {tval.Append(valCh); NextCh(); goto case 391;} else if (IsIdentifierChar()) {tval.Append(valCh); NextCh(); goto case 8;} else goto identifier;
            case 389: if (ch == 'n') {tval.Append(valCh); NextCh(); goto case 392;} else {token.kind = ErrorKind; goto done;}
            case 390: if (ch == 'e') {tval.Append(valCh); NextCh(); goto case 393;} else {token.kind = ErrorKind; goto done;}
            // Branch after constraint-, with the same three choices as collation-.
            case 391: 
                if (ch == 'c') {tval.Append(valCh); NextCh(); goto case 138;}
                else if (ch == 'n') {tval.Append(valCh); NextCh(); goto case 145;}
                else if (ch == 's') {tval.Append(valCh); NextCh(); goto case 149;}
                else {token.kind = ErrorKind; goto done;}
            case 392: if (ch == 't') {tval.Append(valCh); NextCh(); goto case 394;} else {token.kind = ErrorKind; goto done;}
            case 393: if (ch == 't') {tval.Append(valCh); NextCh(); goto case 395;} else {token.kind = ErrorKind; goto done;}
            case 394: if (ch == 'e') {tval.Append(valCh); NextCh(); goto case 396;} else {token.kind = ErrorKind; goto done;}
            case 395: if (ch == '-') {tval.Append(valCh); NextCh(); goto case 397;} else {token.kind = ErrorKind; goto done;}
            case 396: if (ch == 'r') {tval.Append(valCh); NextCh(); goto case 398;} else {token.kind = ErrorKind; goto done;}
            // Branch after character-set-, again catalog, name or schema.
            case 397: 
                if (ch == 'c') {tval.Append(valCh); NextCh(); goto case 71;}
                else if (ch == 'n') {tval.Append(valCh); NextCh(); goto case 78;}
                else if (ch == 's') {tval.Append(valCh); NextCh(); goto case 82;}
                else {token.kind = ErrorKind; goto done;}
            case 398: if (ch == 'v') {tval.Append(valCh); NextCh(); goto case 399;} else {token.kind = ErrorKind; goto done;}
            case 399: if (ch == 'a') {tval.Append(valCh); NextCh(); goto case 400;} else {token.kind = ErrorKind; goto done;}
            case 400: if (ch == 'l') {tval.Append(valCh); NextCh(); goto case 401;} else {token.kind = ErrorKind; goto done;}
            case 401: if (ch == '-') {tval.Append(valCh); NextCh(); goto case 402;} else {token.kind = ErrorKind; goto done;}
            // Branch after datetime-interval-: c for code, p for precision.
            case 402: 
                if (ch == 'c') {tval.Append(valCh); NextCh(); goto case 160;}
                else if (ch == 'p') {tval.Append(valCh); NextCh(); goto case 164;}
                else {token.kind = ErrorKind; goto done;}
            // A state number without a case returns the text read so far with the kind the new
            // Token already had, and CheckLiteral is not called.
            default: goto done;
        }
    // Reached from state 8 and from the prefix states that fall back to it. Kind 4 stands unless
    // CheckLiteral finds the lower-cased text among its keywords.
    identifier:
        token.kind = 4;
        token.val = tval.ToString();
        // val must be set before this call, because CheckLiteral reads t.val to choose the kind.
        CheckLiteral(token);
        return token;
    // Every other path ends here and keeps the kind its case set. CheckLiteral is skipped, so a
    // double-quoted select stays a kind-5 string.
    done:   
        token.val = tval.ToString();
        return token;
    }

    /// <summary>
    /// Called by NextToken when ch is '-' and AllowComments is set. It saves the scanner position
    /// and consumes one character. If that is a second '-', it collects text up to the first
    /// carriage return or line feed and returns a kind-19 token with comment set; otherwise it
    /// rewinds so the '-' is scanned as a minus. For example, -- note followed by a newline returns
    /// val -- note plus the line-break character.
    /// </summary>
    protected Token ReadLineComment()
    {
        Token t = new Token();
        t.kind = LineCommentStartKind;
        t.pos.pos = pos;
        t.pos.col = pos - lineStart + 1;
        t.pos.line = line;
        t.comment = true;
        // level starts at 1 and drops at each line break, so the first line break ends the
        // comment.
        int level = 1;
        int firstCmtLine = line;
        StringBuilder tval = new StringBuilder();
        tval.Append(valCh);
        // These saved values are what the rewind below puts back if the second character is not
        // '-'. They must be taken before the NextCh that peeks at it.
        int oldLineStart = lineStart;
        int oldPos = pos;
        int oldBufferPos = fBuffer.Pos;
        int oldCh = ch;
        char oldValCh = valCh;
        NextCh();
        if (ch == '-')
        {
            tval.Append(valCh); NextCh();
            while (true) 
            {
                // Only the first character of a carriage return and line feed pair is consumed
                // here. The line feed stays in ch and, being in the ignore range, is skipped by
                // the next NextToken call when AllowSpaces is set.
                if (ch == '\r' || ch == '\n')
                {
                    level--;
                    if (level == 0)
                    {
                        // Stores in the inherited oldEols field how far line has moved since the
                        // comment began, measured before the line break itself is consumed.
                        oldEols = line - firstCmtLine;
                        tval.Append(valCh);
                        NextCh();
                        t.val = tval.ToString();
                        return t;
                    }
                    tval.Append(valCh);
                    NextCh();
                }
                else if (ch == -1)
                {
                    return null;
                }
                else { tval.Append(valCh); NextCh(); }
            }
        }

        // Rewind path, taken when the peeked character was not '-'. When that character is a
        // carriage return, line is stepped back by one and lineStart restored, undoing the new
        // line counted on reaching it.
        if (ch == '\r')
        {
            line--;
            lineStart = oldLineStart;
        }
        // Restoring fBuffer.Pos as well as pos moves the reader back one character. NextToken then
        // continues with ch and valCh holding the '-' again and the following character still
        // unread.
        pos = oldPos;
        fBuffer.Pos = oldBufferPos;
        ch = oldCh;
        valCh = oldValCh;
        return null;
    }

    protected Token ReadBlockComment()
    {
        Token t = new Token();
        t.kind = BlockCommentStartKind;
        t.pos.pos = pos;
        t.pos.col = pos - lineStart + 1;
        t.pos.line = line;
        t.comment = true;
        // level is only ever decremented, so the first closing delimiter brings it to 0 and ends
        // the comment.
        int level = 1;
        int firstCmtLine = line;
        StringBuilder tval = new StringBuilder();
        tval.Append(valCh);
        int oldLineStart = lineStart;
        int oldPos = pos;
        int oldBufferPos = fBuffer.Pos;
        int oldCh = ch;
        char oldValCh = valCh;
        NextCh();
        if (ch == '*')
        {
            tval.Append(valCh); NextCh();
            while (true) 
            {
                if (ch == '*')
                {
                    tval.Append(valCh);
                    NextCh();
                    if (ch == '/')
                    {
                        level--;
                        if (level == 0)
                        {
                            oldEols = line - firstCmtLine;
                            tval.Append(valCh);
                            NextCh();
                            t.val = tval.ToString();
                            return t;
                        }
                        tval.Append(valCh);
                        NextCh();
                    }
                }
                else if (ch == -1)
                {
                    return null;
                }
                else { tval.Append(valCh); NextCh(); }
            }
        }

        // Rewind path when '/' is not followed by '*'. It restores the same fields in the same way
        // as in ReadLineComment, so the '/' is scanned next as kind 57.
        if (ch == '\r')
        {
            line--;
            lineStart = oldLineStart;
        }
        pos = oldPos;
        fBuffer.Pos = oldBufferPos;
        ch = oldCh;
        valCh = oldValCh;
        return null;
    }

    #endregion NextToken

}
}
