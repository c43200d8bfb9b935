/*
 * Builds type and name nodes from the token stream by repeatedly reading GetWayNode().Data to pick
 * a branch, calling Get() to consume tokens, and appending keywords, spaces, symbols and numbers
 * to an AstNodeWithList. SQLType is the entry point: it hands one branch to ParseUserDefinedType
 * and builds an SQLTypeStandard for the other. Its last branch delegates to ParseLengthWithScale,
 * or to ParseOptionalPrecision followed by ParseOptionalLengthSuffix, and all three append to the
 * same tokens list passed in. ParseBuiltinName and SplitIdentifierParts are separate entry points
 * producing a qualified name or a pair of identifiers. Every unmatched Data value throws a plain
 * Exception whose message is decoded from key 61205.
 */
using System;


using CyviNix.SyveVio;

partial class WayPointParser2 : BaseParser
{

    /// <summary>
    /// Produces st either from ParseUserDefinedType or as an SQLTypeStandard whose Tokens list is
    /// filled in the order the input tokens are consumed; the shape of the text comes only from the
    /// order of AddKeyword, AddSpace, AddSymbol and AddNumber calls below.
    /// </summary>
    public void SQLType(out SQLType st)
    {
        // Data 0 delegates the whole result to ParseUserDefinedType, Data 1 builds a standard type
        // here, and any other value throws.
        switch (GetWayNode().Data)
        {
            case 0:
                ParseUserDefinedType(out st); break;
            case 1:
                SQLTypeStandard standardType;
                AstNodeWithList tokens;
                // The node and its token list are created once per call, so each parsed type gets
                // its own fresh list.
                standardType = new SQLTypeStandard(SQLContext); tokens = new AstNodeWithList(SQLContext);
                // The loop body ends in an unconditional break, so it runs exactly once for every
                // input.
                while (true)
                {
                    SQLTypeStandard result = standardType;
                    {

                        // Tokens is attached before any branch adds content, so the list the
                        // branches fill below is the one already attached to the node.
                        SQLTypeStandard target = standardType;
                        AstNodeWithList list = tokens;
                        target.Tokens = list;
                    }
                    // st is assigned before the branch switch, so it is already set on every path
                    // that returns normally, whatever the branch adds afterwards.
                    st = result;

                    // Selects one of six type families (0–5); each case consumes its own tokens
                    // and emits its own keyword sequence.
                    switch (GetWayNode().Data)
                    {

                        case 0:
                            // Two input tokens are consumed here but two fixed keywords are
                            // emitted, the second with the extra true argument; neither keyword is
                            // taken from the token text.
                            Get();
                            Get();
                            tokens.AddKeyword(StringResolver.Decode("", 59944));
                            tokens.AddKeyword(StringResolver.Decode("", 61008), true);

                            break;
                        case 1:
                            // Picks the base keyword for this family; cases 1–5 each consume one
                            // token and emit one fixed keyword, and case 0 may be followed by a
                            // suffix.
                            switch (GetWayNode().Data)
                            {

                                case 0:
                                    // Case 0 chooses between two base keywords before an optional
                                    // suffix is checked.
                                    switch (GetWayNode().Data)
                                    {

                                        case 0:
                                            Get();
                                            tokens.AddKeyword(StringResolver.Decode("", 60737));
                                            break;
                                        case 1:
                                            Get();
                                            tokens.AddKeyword(StringResolver.Decode("", 60780));
                                            break;
                                        default: throw new Exception(StringResolver.Decode("", 61205));
                                    }
                                    // The presence test and the switch inside it each call
                                    // GetWayNode() separately, so the switch acts on its own read
                                    // rather than on the value tested here.
                                    if (GetWayNode().Data == 1)
                                    {

                                        switch (GetWayNode().Data)
                                        {

                                            case 0:
                                                Get();
                                                tokens.AddSpace();
                                                tokens.AddKeyword(StringResolver.Decode("", 62806));
                                                break;
                                            case 1:
                                                // This suffix consumes two tokens and emits two
                                                // keywords, each preceded by a space.
                                                Get();
                                                Get();
                                                tokens.AddSpace();
                                                tokens.AddKeyword(StringResolver.Decode("", 59067));
                                                tokens.AddSpace();
                                                tokens.AddKeyword(StringResolver.Decode("", 58323));
                                                break;
                                            default: throw new Exception(StringResolver.Decode("", 61205));
                                        }

                                    }
                                    break;
                                case 1:
                                    Get();
                                    tokens.AddKeyword(StringResolver.Decode("", 60001)); break;
                                case 2:
                                    Get();
                                    tokens.AddKeyword(StringResolver.Decode("", 60904)); break;
                                // Cases 3, 4 and 5 emit the same decoded keyword as case 2 while
                                // still consuming their own token.
                                case 3:
                                    Get();
                                    tokens.AddKeyword(StringResolver.Decode("", 60904));

                                    break;
                                case 4:
                                    Get();
                                    tokens.AddKeyword(StringResolver.Decode("", 60904));

                                    break;
                                case 5:
                                    Get();
                                    tokens.AddKeyword(StringResolver.Decode("", 60904));

                                    break;
                                default: throw new Exception(StringResolver.Decode("", 61205));
                            }
                            // Optional number group: two tokens are consumed before
                            // currentToken.Text2 is read as the number, and a third after the
                            // closing symbol, so three tokens are taken in all.
                            if (GetWayNode().Data == 1)
                            {
                                Get();
                                Get();
                                tokens.AddSymbol(StringResolver.Decode("", 60557));
                                // The number text is copied as it stands from currentToken.Text2
                                // and is not converted or range-checked here.
                                tokens.AddNumber(currentToken.Text2);
                                tokens.AddSymbol(StringResolver.Decode("", 60589));
                                Get();
                            }
                            // Optional clause: one token is consumed, a spaced keyword emitted,
                            // then a value chosen below.
                            if (GetWayNode().Data == 1)
                            {

                                Get();
                                tokens.AddSpace();
                                tokens.AddKeyword(StringResolver.Decode("", 58386));
                                tokens.AddSpace();
                                // Case 0 copies a numeric token's text; cases 1–3 replace the
                                // consumed token with a fixed keyword.
                                switch (GetWayNode().Data)
                                {

                                    case 0:
                                        Get();
                                        tokens.AddNumber(currentToken.Text2);
                                        break;
                                    case 1:
                                        Get();
                                        tokens.AddKeyword(StringResolver.Decode("", 63450));
                                        break;
                                    case 2:
                                        Get();
                                        tokens.AddKeyword(StringResolver.Decode("", 60364));
                                        break;
                                    case 3:
                                        Get();
                                        tokens.AddKeyword(StringResolver.Decode("", 61311));
                                        break;
                                    default: throw new Exception(StringResolver.Decode("", 61205));

                                }
                            }
                            // Optional clause of the form keyword, one of three choices, then a
                            // closing keyword; it consumes three tokens when present.
                            if (GetWayNode().Data == 1)
                            {
                                Get();
                                tokens.AddSpace();
                                tokens.AddKeyword(StringResolver.Decode("", 63265));
                                tokens.AddSpace();
                                switch (GetWayNode().Data)
                                {

                                    case 0:
                                        Get();
                                        tokens.AddKeyword(StringResolver.Decode("", 59387));
                                        break;
                                    case 1:
                                        Get();
                                        tokens.AddKeyword(StringResolver.Decode("", 60661));
                                        break;
                                    case 2:
                                        Get();
                                        tokens.AddKeyword(StringResolver.Decode("", 60324));
                                        break;
                                    default: throw new Exception(StringResolver.Decode("", 61205));
                                }
                                // The final token of the clause is consumed and replaced by a
                                // fixed keyword, so its own text never reaches the list.
                                Get();
                                tokens.AddSpace();
                                tokens.AddKeyword(StringResolver.Decode("", 60784));

                            }
                            break;

                        case 2:
                            // Both cases emit the same keyword from key 60324; only case 0 can add
                            // a second keyword after it.
                            switch (GetWayNode().Data)
                            {
                                case 0:
                                    Get();
                                    tokens.AddKeyword(StringResolver.Decode("", 60324));
                                    if (GetWayNode().Data == 1)
                                    {
                                        Get();
                                        // The appended keyword passes true as the second argument,
                                        // as does every other keyword added right after one
                                        // without an AddSpace between them.
                                        tokens.AddKeyword(StringResolver.Decode("", 62806), true);

                                    }
                                    break;
                                case 1:
                                    Get();
                                    tokens.AddKeyword(StringResolver.Decode("", 60324));
                                    break;
                                default: throw new Exception(StringResolver.Decode("", 61205));
                            }
                            // Same optional number group as in the family above: two tokens, the
                            // number, then one token after the closing symbol.
                            if (GetWayNode().Data == 1)
                            {

                                Get();
                                Get();
                                tokens.AddSymbol(StringResolver.Decode("", 60557));
                                tokens.AddNumber(currentToken.Text2);

                                tokens.AddSymbol(StringResolver.Decode("", 60589));
                                Get();
                            }
                            break;

                        case 3:
                            // Cases 2 and 3 emit the same keyword, decoded from key 58936.
                            switch (GetWayNode().Data)
                            {
                                case 0:
                                    Get();
                                    tokens.AddKeyword(StringResolver.Decode("", 59007));
                                    break;
                                case 1:
                                    Get();
                                    tokens.AddKeyword(StringResolver.Decode("", 60745));
                                    break;
                                case 2:
                                    Get();
                                    tokens.AddKeyword(StringResolver.Decode("", 58936));
                                    break;
                                case 3:
                                    Get();
                                    tokens.AddKeyword(StringResolver.Decode("", 58936));
                                    break;
                                default: throw new Exception(StringResolver.Decode("", 61205));
                            }
                            // Number group with an optional second number; for input carrying
                            // both, it consumes two tokens, the first number, two more tokens, the
                            // second number, and one last token, six in all.
                            if (GetWayNode().Data == 1)
                            {
                                Get();
                                Get();
                                tokens.AddSymbol(StringResolver.Decode("", 60557));
                                tokens.AddNumber(currentToken.Text2);

                                // The inner pair is emitted between the first number and the
                                // closing symbol, keeping both numbers inside one symbol pair.
                                if (GetWayNode().Data == 1)
                                {
                                    Get();
                                    Get();
                                    tokens.AddSymbol(StringResolver.Decode("", 58699));
                                    tokens.AddNumber(currentToken.Text2);
                                }
                                // The closing symbol is added on both the one-number and
                                // two-number paths.
                                tokens.AddSymbol(StringResolver.Decode("", 60589));
                                Get();
                            }
                            break;

                        case 4:
                            // Two base keywords, each optionally followed by a number group and
                            // then a three-token suffix.
                            switch (GetWayNode().Data)
                            {

                                case 0:
                                    Get();
                                    tokens.AddKeyword(StringResolver.Decode("", 58706));
                                    break;
                                case 1:
                                    Get();
                                    tokens.AddKeyword(StringResolver.Decode("", 57682));
                                    break;
                                default: throw new Exception(StringResolver.Decode("", 61205));
                            }
                            if (GetWayNode().Data == 1)
                            {
                                Get();
                                Get();
                                tokens.AddSymbol(StringResolver.Decode("", 60557));
                                tokens.AddNumber(currentToken.Text2); tokens.AddSymbol(StringResolver.Decode("", 60589));
                                Get();
                            }
                            if (GetWayNode().Data == 1)
                            {
                                // Three tokens are consumed and replaced by three fixed keywords,
                                // all passed true; no token text is used.
                                Get();
                                Get();
                                Get();
                                tokens.AddKeyword(StringResolver.Decode("", 62564), true);
                                tokens.AddKeyword(StringResolver.Decode("", 58706), true);
                                tokens.AddKeyword(StringResolver.Decode("", 60514), true);


                            }
                            break;
                        // The first token is emitted as a fixed keyword and a space, then one of
                        // two forms fills the rest of the type.
                        case 5:
                            Get();
                            tokens.AddKeyword(StringResolver.Decode("", 59993));
                            tokens.AddSpace();
                            switch (GetWayNode().Data)
                            {
                                // Data 1 hands all remaining tokens to ParseLengthWithScale on the
                                // same list.
                                case 1: ParseLengthWithScale(tokens); break;

                                // Data 0 parses a keyword with an optional number, then a fixed
                                // middle keyword surrounded by spaces, then an optional length
                                // suffix.
                                case 0: ParseOptionalPrecision(tokens);
                                    // The token consumed here is represented only by the fixed
                                    // keyword from key 57884.
                                    Get();
                                    tokens.AddSpace();
                                    tokens.AddKeyword(StringResolver.Decode("", 57884), true);
                                    tokens.AddSpace();
                                    ParseOptionalLengthSuffix(tokens); break;
                                default: throw new Exception(StringResolver.Decode("", 61205));
                            }
                            break;
                        // An unknown family value throws after st has already been assigned, but
                        // the exception still escapes to the caller.
                        default: throw new Exception(StringResolver.Decode("", 61205));
                    }
                    // Leaves the single-pass loop; the following break then leaves the outer
                    // switch.
                    break;

                }
                break;

            default: throw new Exception(StringResolver.Decode("", 61205));
        }
    }

    /// <summary>
    /// Appends either a keyword from ParseKeywordVariant or a fixed keyword with an optional number
    /// group to tokens; it returns nothing and relies on the caller's list.
    /// </summary>
    public void ParseOptionalLengthSuffix(AstNodeWithList tokens)
    {

        // Single-pass loop: the trailing break exits after the switch, whichever case ran.
        while (true)
        {
            switch (GetWayNode().Data)
            {

                // ParseKeywordVariant builds the keyword token itself, and it is added as a
                // finished token rather than through AddKeyword.
                case 0: AstTokenKeyword keyword;this.ParseKeywordVariant(out keyword);tokens.Add(keyword);
                    break;
                // The consumed token is replaced by the fixed keyword from key 62680, the same key
                // ParseBuiltinName uses in its case 6.
                case 1:
                    Get();
                    {

                        tokens.AddKeyword(StringResolver.Decode("", 62680));
                        if (GetWayNode().Data == 1)
                        {
                            Get();
                            Get();
                            tokens.AddSymbol(StringResolver.Decode("", 60557));

                            tokens.AddNumber(currentToken.Text2);
                            tokens.AddSymbol(StringResolver.Decode("", 60589));
                            Get();
                            // This break only leaves the switch, the same place the case would
                            // reach without it.
                            break;
                        }
                    }
                    break;
                default: throw new Exception(StringResolver.Decode("", 61205));

            }
            break;
        }
    }

    /// <summary>
    /// Like ParseOptionalLengthSuffix, but the keyword-variant branch also allows a number group
    /// and the fixed-keyword branch allows a second number inside the group.
    /// </summary>
    public void ParseLengthWithScale(AstNodeWithList tokens)
    {
        while (true)
        {
            switch (GetWayNode().Data)
            {

                // The keyword-variant path accepts at most one number; only case 1 accepts two.
                case 0: AstTokenKeyword keyword;this.ParseKeywordVariant(out keyword);tokens.Add(keyword);
                    if (GetWayNode().Data == 1)
                    {
                        Get();
                        Get();
                        tokens.AddSymbol(StringResolver.Decode("", 60557));
                        tokens.AddNumber(currentToken.Text2);
                        tokens.AddSymbol(StringResolver.Decode("", 60589));
                        Get();
                    }
                    break;
                // Case 1 consumes one token for the fixed keyword, then up to six more for the
                // two-number group.
                case 1:
                    Get();
                    {

                        tokens.AddKeyword(StringResolver.Decode("", 62680));
                        if (GetWayNode().Data == 1)
                        {
                            Get();
                            Get();
                            tokens.AddSymbol(StringResolver.Decode("", 60557));
                            tokens.AddNumber(currentToken.Text2);

                            // Second number: two more tokens are consumed before reading Text2,
                            // with the separating symbol from key 58699 between the numbers.
                            if (GetWayNode().Data == 1)
                            {
                                Get();
                                Get();
                                tokens.AddSymbol(StringResolver.Decode("", 58699));
                                tokens.AddNumber(currentToken.Text2);
                            }
                            // The closing symbol and final Get() run whether one or two numbers
                            // were read.
                            tokens.AddSymbol(StringResolver.Decode("", 60589));
                            Get();
                            break;
                        }
                    }
                    break;
                default: throw new Exception(StringResolver.Decode("", 61205));

            }
            // Single-pass loop; the trailing break always exits after one iteration.
            break;
        }
    }

    /// <summary>
    /// Always appends one keyword from ParseKeywordVariant, then at most one number group; it never
    /// throws by itself, and any branch errors come from ParseKeywordVariant.
    /// </summary>
    public void ParseOptionalPrecision(AstNodeWithList tokens)
    {
        AstTokenKeyword keyword;this.ParseKeywordVariant(out keyword);tokens.Add(keyword);
        // Optional group of three consumed tokens: two before the number is read and one after the
        // closing symbol.
        if (GetWayNode().Data == 1)
        {
            Get();
            Get();
            tokens.AddSymbol(StringResolver.Decode("", 60557));
            tokens.AddNumber(currentToken.Text2);

            tokens.AddSymbol(StringResolver.Decode("", 60589));
            Get();
        }
    }

    /// <summary>
    /// Builds a fresh SQLQualifiedName and adds at most one builtin part, chosen by Data; each
    /// valid case consumes exactly one token.
    /// </summary>
    public void ParseBuiltinName(out SQLQualifiedName name)
    {

        // The name is created before the switch, so even the throwing default leaves it assigned,
        // though the exception still escapes to the caller.
        name = new SQLQualifiedName(SQLContext);
        // Cases run 0–12 with case 7 listed first; the order of case labels does not affect which
        // one matches.
        switch (GetWayNode().Data)
        {
            case 7: Get();
                name.AddBuiltin(StringResolver.Decode("", 61161));

                break;
            case 0: Get();
                name.AddBuiltin(StringResolver.Decode("", 61577));

                break;
            case 1: Get();
                name.AddBuiltin(StringResolver.Decode("", 63680));

                break;
            case 2: Get();
                name.AddBuiltin(StringResolver.Decode("", 63002));

                break;
            case 3: Get();
                name.AddBuiltin(StringResolver.Decode("", 60986));

                break;
            case 4: Get();
                name.AddBuiltin(StringResolver.Decode("", 63523));

                break;
            case 5: Get();
                name.AddBuiltin(StringResolver.Decode("", 59328));

                break;
            case 6: Get();
                name.AddBuiltin(StringResolver.Decode("", 62680));

                break;
            case 8: Get();
                name.AddBuiltin(StringResolver.Decode("", 57398));

                break;
            case 9: Get();
                name.AddBuiltin(StringResolver.Decode("", 62578));

                break;
            // Data 10, 11 and 12 consume the token but add nothing, so the returned name has no
            // builtin parts added.
            case 10: Get(); break;
            case 11: Get(); break;
            case 12: Get(); break;
            default: throw new Exception(StringResolver.Decode("", 61205));
        }

    }

    /// <summary>
    /// Splits one two-part token into two identifiers at the first separator; Data says which parts
    /// are quoted: 0 none, 1 the second, 2 the first, 3 both.
    /// </summary>
    public void SplitIdentifierParts(out AstTokenIdentifier first, out AstTokenIdentifier second)
    {

        // The token is consumed before Text2 is read, so the split works on currentToken after
        // Get().
        switch (GetWayNode().Data)
        {
            case 0: Get();
                {

                    // IndexOf finds the first separator only; Text2 must contain it, because -1
                    // makes Substring(0, -1) throw ArgumentOutOfRangeException.
                    int sw = currentToken.Text2.IndexOf(StringResolver.Decode("", 57839));

                    // For text of length 7 with the separator at index 3, first takes characters
                    // 0–2 and second takes 4–6; the separator itself goes to neither.
                    first = new AstTokenIdentifier(SQLContext, currentToken.Text2.Substring(0, sw), false);
                    // The false flag marks an unquoted part whose text is kept exactly as split.
                    second = new AstTokenIdentifier(SQLContext, currentToken.Text2.Substring(sw+1), false);
                }
                break;
            case 1: Get();
                {

                    int sw = currentToken.Text2.IndexOf(StringResolver.Decode("", 57839));

                    first = new AstTokenIdentifier(SQLContext, currentToken.Text2.Substring(0,sw), false);
                    // The quoted part is passed to Helpers.ExtractQuotedIdentifier with the
                    // key-61185 string as both delimiters, and the true flag records that it was
                    // quoted.
                    second = new AstTokenIdentifier(SQLContext, Helpers.ExtractQuotedIdentifier(currentToken.Text2.Substring(sw+1),StringResolver.Decode("", 61185), StringResolver.Decode("", 61185)), true);
                }
                break;
            case 2: Get();

                {

                    int sw = currentToken.Text2.IndexOf(StringResolver.Decode("", 57839));

                    // Case 2 mirrors case 1 with the quoting moved to the first part.
                    first = new AstTokenIdentifier(SQLContext, Helpers.ExtractQuotedIdentifier(currentToken.Text2.Substring(0, sw), StringResolver.Decode("", 61185), StringResolver.Decode("", 61185)), true);
                    second = new AstTokenIdentifier(SQLContext,  currentToken.Text2.Substring(sw+1),false);
                }
                break;
            case 3: Get();
                {

                    int sw = currentToken.Text2.IndexOf(StringResolver.Decode("", 57839));

                    first = new AstTokenIdentifier(SQLContext, Helpers.ExtractQuotedIdentifier(currentToken.Text2.Substring(0, sw), StringResolver.Decode("", 61185), StringResolver.Decode("", 61185)), true);
                    // Both parts go through the same extraction with the same delimiters, and both
                    // are flagged true.
                    second = new AstTokenIdentifier(SQLContext, Helpers.ExtractQuotedIdentifier(currentToken.Text2.Substring(sw + 1), StringResolver.Decode("", 61185), StringResolver.Decode("", 61185)), true);
                }
                break;
            // Any other value throws before first or second are assigned, so callers get no
            // identifiers back.
            default: throw new Exception(StringResolver.Decode("", 61205));
        }
    }

}
