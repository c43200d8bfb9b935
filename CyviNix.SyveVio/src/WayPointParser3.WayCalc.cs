using System;
using System.Linq;
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

/// <summary>
/// DB2 parser: the entry points of BaseParser and the way-calc rules that the other pieces of the
/// family call (select item, FROM source and join list, names, data types, TRIM/POSITION options,
/// ODBC escapes). Way node numbers follow the GetWayNode() switches of the parse pass.
/// </summary>
internal partial class WayPointParser3 : BaseParser
{
    /// <summary>
    /// Tokens that can start an identifier: plain (4), quoted (5) and the keywords DB2 takes as names.
    /// </summary>
    private static readonly int[] IdentifierStartTokens =
    {
        400, 499, 204, 491, 463, 102, 226, 274, 546, 406, 395, 170, 468, 135, 26, 38, 500, 45, 48, 222, 501, 70,
        225, 130, 202, 249, 32, 113, 482, 253, 506, 481, 345, 298, 364, 203, 479, 448, 33, 196, 421, 182, 191, 207,
        73, 363, 485, 98, 337, 431, 456, 323, 426, 326, 51, 422, 153, 40, 361, 59, 417, 357, 174, 184, 495, 401,
        158, 380, 57, 192, 82, 276, 248, 236, 487, 425, 449, 199, 224, 407, 399, 296, 210, 505, 391, 117, 136, 179,
        278, 492, 439, 58, 460, 110, 547, 200, 254, 244, 171, 17, 178, 81, 25, 483, 385, 488, 21, 99, 466, 108,
        338, 118, 75, 355, 411, 437, 54, 260, 372, 476, 91, 132, 128, 194, 402, 250, 342, 229, 503, 55, 72, 474,
        56, 371, 46, 219, 484, 451, 175, 50, 473, 504, 80, 37, 266, 126, 377, 173, 197, 164, 447, 62, 243, 509,
        292, 31, 374, 151, 423, 318, 63, 245, 465, 257, 329, 68, 168, 404, 156, 84, 287, 223, 41, 165, 502, 553,
        346, 427, 291, 405, 360, 394, 144, 208, 424, 356, 115, 307, 29, 96, 493, 397, 131, 300, 206, 163, 354, 386,
        145, 334, 106, 94, 369, 105, 393, 211, 232, 388, 42, 233, 358, 53, 445, 264, 273, 461, 177, 187, 125, 333,
        455, 87, 39, 317, 293, 22, 235, 384, 438, 498, 139, 49, 470, 313, 315, 373, 149, 255, 103, 412, 176, 471,
        314, 319, 150, 35, 390, 324, 52, 116, 137, 114, 109, 86, 288, 316, 336, 77, 20, 30, 122, 435, 227, 311,
        304, 327, 213, 67, 198, 279, 441, 238, 89, 349, 387, 159, 251, 18, 148, 141, 188, 216, 348, 76, 166, 310,
        368, 331, 350, 228, 382, 280, 415, 494, 351, 446, 119, 458, 28, 306, 138, 271, 436, 362, 284, 396, 434,
        258, 343, 162, 218, 549, 543, 398, 378, 433, 66, 147, 467, 462, 88, 140, 308, 408, 205, 252, 127, 180, 85,
        552, 452, 237, 19, 489, 551, 305, 299, 289, 186, 261, 181, 152, 545, 370, 263, 16, 332, 352, 97, 294, 477,
        312, 365, 79, 432, 268, 277, 185, 161, 93, 328, 133, 44, 234, 78, 230, 490, 286, 183, 61, 214, 359, 339,
        413, 169, 454, 383, 508, 64, 568, 265, 104, 65, 259, 157, 193, 321, 275, 429, 15, 379, 414, 330, 47, 283,
        420, 71, 146, 297, 295, 507, 302, 335, 309, 154, 107, 353, 459, 344, 281, 366, 486, 143, 453, 215, 418,
        475, 5, 442, 472, 123, 403, 290, 121, 60, 272, 478, 74, 27, 23, 160, 322, 480, 347, 381, 496, 220, 24, 497,
        428, 212, 320, 282, 367, 450, 217, 416, 389, 129, 440, 301, 43, 142, 36, 375, 285, 430, 34, 92, 511, 443,
        120, 231, 195, 464, 270, 444, 469, 155, 303, 419, 209, 457, 69, 256, 90, 376, 4, 124, 510, 512, 267, 269,
        83, 167
    };

    /// <summary>
    /// Keywords taken as identifiers; the position in this table is the way node that
    /// ParseKeywordIdentifier reads.
    /// </summary>
    private static readonly int[] KeywordIdentifierTokens =
    {
        400, 499, 204, 491, 463, 102, 226, 274, 546, 406, 395, 170, 468, 135, 26, 38, 500, 45, 48, 222, 501, 70,
        225, 130, 202, 249, 32, 113, 482, 253, 506, 481, 345, 298, 364, 203, 479, 448, 33, 196, 421, 182, 191, 207,
        73, 363, 485, 98, 337, 431, 456, 323, 426, 326, 51, 422, 153, 40, 361, 59, 417, 357, 174, 184, 495, 401,
        158, 380, 57, 192, 82, 276, 248, 236, 487, 425, 449, 199, 224, 407, 399, 296, 210, 505, 391, 117, 136, 179,
        278, 492, 439, 58, 460, 110, 547, 200, 254, 244, 171, 17, 178, 81, 25, 483, 385, 488, 21, 99, 466, 108,
        338, 118, 75, 355, 411, 437, 54, 260, 372, 476, 91, 132, 128, 194, 402, 250, 342, 229, 503, 55, 72, 474,
        56, 371, 46, 219, 484, 451, 175, 50, 473, 504, 80, 37, 266, 126, 377, 173, 197, 164, 447, 62, 243, 509,
        292, 31, 374, 151, 423, 318, 63, 245, 465, 257, 329, 68, 168, 404, 156, 84, 287, 223, 41, 165, 502, 553,
        346, 427, 291, 405, 360, 394, 144, 208, 424, 356, 115, 307, 29, 96, 493, 397, 131, 300, 206, 163, 354, 386,
        145, 334, 106, 94, 369, 105, 393, 211, 232, 388, 42, 233, 358, 53, 445, 264, 273, 461, 177, 187, 125, 333,
        455, 87, 39, 317, 293, 22, 235, 384, 438, 498, 139, 49, 470, 313, 315, 373, 149, 255, 103, 412, 176, 471,
        314, 319, 150, 35, 390, 324, 52, 116, 137, 114, 109, 86, 288, 316, 336, 77, 20, 30, 122, 435, 227, 311,
        304, 327, 213, 67, 198, 279, 441, 238, 89, 349, 387, 159, 251, 18, 148, 141, 188, 216, 348, 76, 166, 310,
        368, 331, 350, 228, 382, 280, 415, 494, 351, 446, 119, 458, 28, 306, 138, 271, 436, 362, 284, 396, 434,
        258, 343, 162, 218, 549, 543, 398, 378, 433, 66, 147, 467, 462, 88, 140, 308, 408, 205, 252, 127, 180, 85,
        552, 452, 237, 19, 489, 551, 305, 299, 289, 186, 261, 181, 152, 545, 370, 263, 16, 332, 352, 97, 294, 477,
        312, 365, 79, 432, 268, 277, 185, 161, 93, 328, 133, 44, 234, 78, 230, 490, 286, 183, 61, 214, 359, 339,
        413, 169, 454, 383, 508, 64, 568, 265, 104, 65, 259, 157, 193, 321, 275, 429, 15, 379, 414, 330, 47, 283,
        420, 71, 146, 297, 295, 507, 302, 335, 309, 154, 107, 353, 459, 344, 281, 366, 486, 143, 453, 215, 418,
        475, 442, 472, 123, 403, 290, 121, 60, 272, 478, 74, 27, 23, 160, 322, 480, 347, 381, 496, 220, 24, 497,
        428, 212, 320, 282, 367, 450, 217, 416, 389, 129, 440, 301, 43, 142, 36, 375, 285, 430, 34, 92, 511, 443,
        120, 231, 195, 464, 270, 444, 469, 155, 303, 419, 209, 457, 69, 256, 90, 376, 124, 510, 512, 267, 269, 83,
        167
    };

    /// <summary>
    /// Tokens that can start an expression.
    /// </summary>
    private static readonly int[] ExpressionStartTokens =
    {
        400, 499, 204, 491, 463, 102, 226, 274, 546, 406, 474, 395, 170, 468, 135, 26, 38, 500, 45, 48, 189, 222,
        501, 70, 225, 130, 202, 249, 32, 113, 482, 253, 506, 481, 345, 298, 364, 203, 479, 448, 33, 196, 421, 182,
        191, 207, 73, 363, 485, 98, 337, 431, 456, 149, 100, 326, 51, 422, 153, 40, 361, 59, 417, 357, 174, 184,
        495, 401, 158, 57, 192, 82, 276, 248, 236, 487, 2, 425, 449, 199, 224, 407, 399, 296, 210, 164, 391, 117,
        136, 179, 278, 492, 439, 58, 460, 110, 266, 200, 254, 244, 171, 17, 178, 547, 81, 25, 12, 483, 385, 335,
        21, 99, 466, 108, 338, 111, 118, 75, 355, 6, 437, 54, 260, 372, 476, 91, 132, 128, 194, 402, 524, 250, 342,
        340, 229, 503, 55, 72, 95, 127, 56, 46, 219, 484, 451, 175, 537, 50, 473, 504, 80, 37, 9, 126, 377, 173,
        197, 187, 447, 62, 243, 509, 292, 31, 374, 151, 423, 318, 63, 245, 465, 257, 329, 68, 168, 404, 156, 84,
        287, 223, 188, 8, 165, 327, 553, 346, 427, 291, 405, 360, 394, 144, 208, 241, 424, 356, 66, 115, 307, 29,
        96, 493, 397, 131, 300, 10, 206, 163, 354, 386, 145, 334, 106, 94, 369, 105, 393, 211, 232, 388, 42, 233,
        358, 544, 429, 445, 264, 273, 461, 177, 295, 125, 333, 455, 87, 39, 317, 293, 22, 235, 384, 438, 498, 139,
        49, 470, 313, 315, 373, 255, 322, 103, 412, 176, 471, 314, 319, 150, 35, 390, 324, 52, 116, 137, 114, 109,
        86, 288, 409, 316, 336, 77, 20, 30, 488, 122, 435, 227, 311, 304, 97, 213, 67, 502, 198, 279, 441, 238, 89,
        349, 7, 159, 251, 18, 148, 141, 43, 216, 348, 76, 166, 310, 368, 53, 350, 228, 382, 280, 112, 415, 494,
        351, 331, 119, 458, 28, 306, 138, 271, 436, 362, 284, 396, 434, 258, 343, 162, 218, 549, 543, 398, 378,
        433, 376, 147, 467, 462, 88, 140, 308, 408, 205, 252, 371, 180, 85, 552, 452, 237, 19, 489, 551, 305, 299,
        289, 186, 261, 181, 152, 11, 545, 370, 263, 286, 16, 101, 426, 352, 294, 477, 312, 365, 79, 432, 268, 277,
        185, 161, 93, 328, 133, 44, 234, 78, 230, 3, 325, 490, 41, 183, 61, 214, 359, 339, 413, 169, 454, 383, 508,
        538, 64, 568, 265, 104, 65, 259, 157, 193, 411, 321, 275, 15, 379, 414, 330, 47, 283, 420, 71, 146, 297,
        323, 507, 302, 123, 309, 154, 107, 353, 459, 344, 239, 281, 366, 486, 143, 453, 215, 418, 475, 5, 442, 472,
        380, 403, 290, 121, 60, 272, 478, 74, 27, 23, 160, 285, 480, 347, 381, 496, 220, 24, 497, 428, 212, 320,
        542, 282, 367, 450, 217, 416, 389, 129, 221, 440, 301, 142, 36, 375, 446, 430, 34, 92, 511, 443, 120, 231,
        195, 464, 262, 270, 444, 332, 469, 246, 155, 303, 387, 419, 209, 457, 505, 69, 256, 90, 4, 124, 510, 512,
        267, 269, 83, 167
    };

    /// <summary>
    /// The built-in function names that are type keywords (ParseReservedWord), then every identifier.
    /// </summary>
    private static readonly int[] FunctionNameStartTokens =
        new[] { 111, 112, 189, 239, 241, 246, 340, 409, 325, 221, 95, 100, 101 }.Concat(IdentifierStartTokens).ToArray();

    /// <summary>
    /// The five duration keywords of ParseSetOperator, in its order.
    /// </summary>
    private static readonly int[] ScaleKeywordTokens = { 409, 246, 111, 189, 241 };

    /// <summary>
    /// This is the union of the first tokens of the six ParseStandardType alternatives, in their
    /// order. A token added to a branch there must be added here too, or ParseDataType drops the
    /// path before that branch is tried.
    /// </summary>
    private static readonly int[] StandardTypeStartTokens = { 136, 181, 508, 559, 424, 76, 558, 75, 445, 565, 469, 566, 437, 438, 376, 375, 451 };

    /// <summary>
    /// First tokens of each joined source after the first source of a FROM group, as
    /// ParseWayPointRepetition tests them. The comma 14 is among them, so a comma-separated source
    /// goes through the same repetition.
    /// </summary>
    private static readonly int[] JoinedSourceStartTokens = { 221, 325, 201, 214, 14, 93, 172 };

    /// <summary>
    /// The parse pass reads the way nodes recorded by the matching WayCalc entry, so the two
    /// methods of each pair must stay on the same rule.
    /// </summary>
    public override void ParseSelectWayCalc(WayPointList ways)
    {
        ParseQueryEntry(ways);
    }

    public override void ParseSubQueryWayCalc(WayPointList ways)
    {
        ParseTableReferences(ways);
    }

    public override SQLSubSelectStatement ParseSubQuery()
    {
        SQLSubSelectStatement statement;
        ParseSubSelectStatement(out statement);
        return statement;
    }

    public override void ParseObjectNameWayCalc(WayPointList ways)
    {
        ParseLiteral(ways);
    }

    public override SQLDatabaseObject ParseObjectName()
    {
        SQLDatabaseObject databaseObject;
        ParseDatabaseObject(out databaseObject);
        return databaseObject;
    }

    public override void ParseQualifiedNameWayCalc(WayPointList ways)
    {
        ParseDecimalType(ways);
    }

    public override SQLQualifiedName ParseQualifiedName()
    {
        SQLQualifiedName name;
        ParseQualifiedName(out name);
        return name;
    }

    public override void ParseExpressionWayCalc(WayPointList ways)
    {
        ParseExpression2(ways);
    }

    public override SQLExpressionItem ParseExpression()
    {
        SQLExpressionItem item;
        ParseExpression(out item);
        return item;
    }

    public override void ParseSelectItemWayCalc(WayPointList ways)
    {
        ParseIdentifierList(ways);
    }

    public override SQLSelectItem ParseSelectItem()
    {
        SQLSelectItem item;
        ParseSelectItem(out item);
        return item;
    }

    public override void ParseLogicalExpressionWayCalc(WayPointList ways)
    {
        ParseFunctionCall(ways);
    }

    public override SQLExpressionItem ParseLogicalExpression()
    {
        SQLExpressionItem item;
        ParseOrExpression(out item);
        return item;
    }

    public override void ParseFromSourceWayCalc(WayPointList ways)
    {
        ParseTermOperand(ways);
    }

    public override SQLFromSource ParseFromSource()
    {
        SQLFromSource source;
        ParseFromSource(out source);
        return source;
    }

    public override void ParseIdentifierWayCalc(WayPointList ways)
    {
        ParsePredicate2(ways);
    }

    public override AstTokenIdentifier ParseIdentifier()
    {
        AstTokenIdentifier identifier;
        ParseIdentifier(out identifier);
        return identifier;
    }

    /// <summary>
    /// One single-token alternative per entry of tokens; alternative i takes tokens[i].
    /// </summary>
    private void ParseTokenChoice(WayPointList list, int[] tokens)
    {
        // An empty list means no path is still alive, so there is nothing to parse and no pooled
        // list is taken.
        if (list.Count == 0)
        {
            return;
        }
        // Work lists come from WayPointListCache and go back in finally, even when Expect or a
        // nested rule throws. A list must not be used after Put.
        WayPointList start = WayPointListCache.Get();
        try
        {
            // MoveFrom empties list, so each alternative below starts from a copy of the same
            // incoming paths.
            start.MoveFrom(list);
            WayPointList result = WayPointListCache.Get();
            try
            {
                // Paths that can take none of the tokens are dropped once, before the alternatives.
                if (CheckLAToken(start, tokens))
                {
                    // Alternative i takes tokens[i], so a table's order fixes the node numbers.
                    // With ScaleKeywordTokens, 409 is 0 and 241 is 4, and reordering a table
                    // changes what the parse pass reads back.
                    for (int i = 0; i < tokens.Length; i++)
                    {
                        list.CopyFrom(start);
                        if (CheckLAToken(list, tokens[i]))
                        {
                            AddWayNode(list, i);
                            Expect(list, tokens[i]);
                            result.AddFrom(list);
                        }
                    }
                }
                // Only paths that finished some alternative survive. If none did, list ends empty
                // and every later rule returns at once on Count == 0.
                list.MoveFrom(result);
            }
            finally
            {
                WayPointListCache.Put(result);
            }
        }
        finally
        {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Parse pass of a keyword used as an identifier (the way node is its position in
    /// KeywordIdentifierTokens); the caller reads the text from the current token.
    /// </summary>
    public void ParseKeywordIdentifier()
    {
        // Only the range is checked. Which keyword it was is not needed here, because Get()
        // consumes the current token and the caller takes its text.
        int alternative = GetWayNode().Data;
        if (alternative < 0 || alternative >= KeywordIdentifierTokens.Length)
        {
            // ParseWayPoints numbers its nodes by position in KeywordIdentifierTokens, so a node
            // outside the table cannot have come from it.
            throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }
        Get();
    }

    /// <summary>
    /// Keyword taken as an identifier.
    /// </summary>
    protected void ParseWayPoints(WayPointList list)
    {
        // Way node i is the index into KeywordIdentifierTokens. That table lacks the plain (4) and
        // quoted (5) tokens that IdentifierStartTokens has, and its order must stay fixed because
        // nodes are read back by position.
        ParseTokenChoice(list, KeywordIdentifierTokens);
    }

    /// <summary>
    /// Identifier: plain (0), quoted (1) or a keyword (2), as ParseIdentifier reads it.
    /// </summary>
    protected void ParseAlternatives(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(list);
            WayPointList result = WayPointListCache.Get();
            try
            {
                list.CopyFrom(start);
                if (CheckLAToken(list, 4))
                {
                    AddWayNode(list, 0);
                    Expect(list, 4);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, 5))
                {
                    AddWayNode(list, 1);
                    Expect(list, 5);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                // The keyword table holds neither 4 nor 5, so for a given token a path takes at
                // most one of these three alternatives.
                if (CheckLAToken(list, KeywordIdentifierTokens))
                {
                    AddWayNode(list, 2);
                    ParseDefaultValue(list);
                    result.AddFrom(list);
                }
                list.MoveFrom(result);
            }
            finally
            {
                WayPointListCache.Put(result);
            }
        }
        finally
        {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Further names of a parenthesized name list, each after a comma.
    /// </summary>
    protected void ParseCommaSeparatedItems(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        WayPointList snapshot = WayPointListCache.Get();
        try
        {
            snapshot.CopyFrom(list);
            // The zero-repetition path gets its 0 whatever follows, so the list may end before any
            // comma. This differs from ParseQualifierLoop, which needs a name to follow. Reading
            // ", a, b" in full leaves the path 1, 1, 0.
            AddWayNode(snapshot, 0);
            do
            {
                if (CheckLAToken(list, 14))
                {
                    AddWayNode(list, 1);
                    Expect(list, 14);
                    ParseBooleanTerm2(list);
                    ListAddWithWayNode(snapshot, list, 0);
                }
            }
            while (list.Count != 0);
            list.MoveFrom(snapshot);
        }
        finally
        {
            WayPointListCache.Put(snapshot);
        }
    }

    /// <summary>
    /// Select item: *, alias = expression, object.*, or expression with an optional alias (ParseSelectItem).
    /// </summary>
    protected void ParseWayPointGroup(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(list);
            WayPointList result = WayPointListCache.Get();
            try
            {
                list.CopyFrom(start);
                if (CheckLAToken(list, 530))
                {
                    AddWayNode(list, 0);
                    Expect(list, 530);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                // Alternatives 1, 2 and 3 can all begin with an identifier. On a leading name
                // several paths stay alive until 531, 532 or the end of the expression decides.
                if (CheckLAToken(list, IdentifierStartTokens))
                {
                    AddWayNode(list, 1);
                    ParseBooleanTerm2(list);
                    Expect(list, 531);
                    ParseExpression2(list);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, IdentifierStartTokens))
                {
                    AddWayNode(list, 2);
                    ParseLiteral(list);
                    Expect(list, 532);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, ExpressionStartTokens))
                {
                    AddWayNode(list, 3);
                    ParseExpression2(list);
                    ParseSetTailOne(list);
                    result.AddFrom(list);
                }
                list.MoveFrom(result);
            }
            finally
            {
                WayPointListCache.Put(result);
            }
        }
        finally
        {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Database object: collection/name, or up to three qualifiers before the name (ParseDatabaseObject).
    /// </summary>
    protected void ParseWayPointChoice(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(list);
            WayPointList result = WayPointListCache.Get();
            try
            {
                list.CopyFrom(start);
                if (CheckLAToken(list, IdentifierStartTokens))
                {
                    AddWayNode(list, 0);
                    ParseOptionalDefault(list);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                // Both alternatives start with an identifier, so both paths can stay alive until
                // the dots and names that follow decide.
                if (CheckLAToken(list, IdentifierStartTokens))
                {
                    AddWayNode(list, 1);
                    ParseOperandList(list);
                    ParsePredicate2(list);
                    result.AddFrom(list);
                }
                list.MoveFrom(result);
            }
            finally
            {
                WayPointListCache.Put(result);
            }
        }
        finally
        {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Up to depth nested optional "name ." qualifiers, each one tagged 0 (absent) or 1 (present) as
    /// the nested GetWayNode() tests of ParseDatabaseObject and ParseObjectColumn read them.
    /// </summary>
    protected void ParseNestedQualifier(WayPointList list, int depth)
    {
        if (list.Count == 0)
        {
            return;
        }
        WayPointList snapshot = WayPointListCache.Get();
        try
        {
            snapshot.CopyFrom(list);
            // The absent path is kept only where an identifier follows, because a name is always
            // parsed after these qualifiers.
            if (CheckLAToken(snapshot, IdentifierStartTokens))
            {
                AddWayNode(snapshot, 0);
            }
            if (CheckLAToken(list, IdentifierStartTokens))
            {
                // Inner levels are parsed before this level's own "name .", so a level's node
                // comes before its inner levels' nodes in the path while its qualifier comes after
                // theirs in the text. For depth 3 and "a.b." the path holds 1, 1, 0: the outer and
                // middle levels are present and the innermost one is absent.
                AddWayNode(list, 1);
                if (depth > 1)
                {
                    // Only the deeper levels are cut off here. Depth 1 still takes one qualifier,
                    // and a depth of 0 or less acts like 1.
                    ParseNestedQualifier(list, depth - 1);
                }
                ParsePredicate2(list);
                Expect(list, 13);
            }
            // Absent paths are merged after the present ones. Both can stay alive on the same text
            // until a later 13 settles it.
            list.AddFrom(snapshot);
        }
        finally
        {
            WayPointListCache.Put(snapshot);
        }
    }

    /// <summary>
    /// The inner three qualifier levels of a column reference (ParseOptionalExpression is the outer one).
    /// </summary>
    protected void ParseOperandList(WayPointList list)
    {
        ParseNestedQualifier(list, 3);
    }

    /// <summary>
    /// Qualified name (ParseQualifiedName): collection/name followed by ". name" parts, or "name ." parts then a name.
    /// </summary>
    protected void ParseExpressionChain(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(list);
            WayPointList result = WayPointListCache.Get();
            try
            {
                list.CopyFrom(start);
                if (CheckLAToken(list, IdentifierStartTokens))
                {
                    AddWayNode(list, 0);
                    ParseOptionalDefault(list);
                    ParseDottedNameTail(list);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                // Both alternatives start with an identifier, so both paths can stay in the result
                // for one input. The parse pass tells them apart by the node recorded here.
                if (CheckLAToken(list, IdentifierStartTokens))
                {
                    AddWayNode(list, 1);
                    ParseQualifierLoop(list);
                    ParsePredicate2(list);
                    result.AddFrom(list);
                }
                list.MoveFrom(result);
            }
            finally
            {
                WayPointListCache.Put(result);
            }
        }
        finally
        {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Zero or more ". name" parts after the first name in alternative 0 of ParseExpressionChain.
    /// </summary>
    protected void ParseDottedNameTail(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        WayPointList snapshot = WayPointListCache.Get();
        try
        {
            snapshot.CopyFrom(list);
            // This is the same loop as ParseCommaSeparatedItems with 13 as the separator. ".y.z"
            // read in full gives the path 1, 1, 0.
            AddWayNode(snapshot, 0);
            do
            {
                if (CheckLAToken(list, 13))
                {
                    AddWayNode(list, 1);
                    Expect(list, 13);
                    ParsePredicate2(list);
                    ListAddWithWayNode(snapshot, list, 0);
                }
            }
            while (list.Count != 0);
            list.MoveFrom(snapshot);
        }
        finally
        {
            WayPointListCache.Put(snapshot);
        }
    }

    /// <summary>
    /// Zero or more "name ." parts that come before the final name in alternative 1 of
    /// ParseExpressionChain.
    /// </summary>
    protected void ParseQualifierLoop(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        WayPointList snapshot = WayPointListCache.Get();
        try
        {
            snapshot.CopyFrom(list);
            // Stopping is allowed only where a name follows, because ParseExpressionChain reads
            // the final name right after this loop.
            if (CheckLAToken(snapshot, IdentifierStartTokens))
            {
                AddWayNode(snapshot, 0);
            }
            // The loop ends once no path can start another qualifier. Every pass consumes a name
            // and a 13, so it never repeats on the same token.
            do
            {
                if (CheckLAToken(list, IdentifierStartTokens))
                {
                    AddWayNode(list, 1);
                    ParsePredicate2(list);
                    Expect(list, 13);
                    // Each repetition also leaves a copy that stops here with node 0. Reading
                    // "a.b." gives the stopping paths 0, then 1 0, then 1 1 0, for zero, one and
                    // two qualifiers; later tokens drop the ones that cannot go on.
                    ListAddWithWayNode(snapshot, list, 0);
                }
            }
            while (list.Count != 0);
            list.MoveFrom(snapshot);
        }
        finally
        {
            WayPointListCache.Put(snapshot);
        }
    }

    /// <summary>
    /// FROM source (ParseFromSource): joined group in parentheses, subquery, VALUES list, table function,
    /// object with alias and table sample, or ONLY/OUTER object.
    /// </summary>
    protected void ParseWayPointAlternatives(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(list);
            WayPointList result = WayPointListCache.Get();
            try
            {
                list.CopyFrom(start);
                if (CheckLAToken(list, 524))
                {
                    AddWayNode(list, 0);
                    Expect(list, 524);
                    ParseUnaryOperand(list);
                    Expect(list, 525);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                // 524 also opens alternatives 0 and 2, and 372 opens alternative 3. A leading 524
                // or 372 therefore keeps several paths alive until later tokens decide. 524 is
                // listed here because the prefix may be absent.
                if (CheckLAToken(list, 524, 372, 218))
                {
                    AddWayNode(list, 1);
                    ParseOptionalTableFunctionPrefix(list);
                    Expect(list, 524);
                    ParseTableReferences(list);
                    Expect(list, 525);
                    ParseSetTailOne(list);
                    ParseBracketedClauseOne(list);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, 524))
                {
                    AddWayNode(list, 2);
                    Expect(list, 524);
                    ParseSelectItems(list);
                    Expect(list, 525);
                    ParseSetTailTwo(list);
                    ParseBracketedClauseTwo(list);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, 372))
                {
                    AddWayNode(list, 3);
                    Expect(list, 372);
                    Expect(list, 524);
                    ParseLiteral(list);
                    Expect(list, 524);
                    ParseExistsPredicate(list);
                    Expect(list, 525);
                    Expect(list, 525);
                    ParseSetTailThree(list);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, IdentifierStartTokens))
                {
                    AddWayNode(list, 4);
                    ParseLiteral(list);
                    ParseSetTailFour(list);
                    ParseOptionalAnnotation(list);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, 471, 277))
                {
                    AddWayNode(list, 5);
                    ParseAlternativePairB(list);
                    Expect(list, 524);
                    ParseLiteral(list);
                    Expect(list, 525);
                    ParseSetTailFive(list);
                    result.AddFrom(list);
                }
                list.MoveFrom(result);
            }
            finally
            {
                WayPointListCache.Put(result);
            }
        }
        finally
        {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Optional prefix of a FROM subquery: one of two keywords, then an optional handler clause.
    /// </summary>
    protected void ParseOptionalTableFunctionPrefix(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        WayPointList snapshot = WayPointListCache.Get();
        try
        {
            snapshot.CopyFrom(list);
            // The no-prefix path is kept only where 524 follows, because the caller expects 524
            // right after this rule.
            if (CheckLAToken(snapshot, 524))
            {
                AddWayNode(snapshot, 0);
            }
            if (CheckLAToken(list, 372, 218))
            {
                AddWayNode(list, 1);
                ParseOptionalPrefixPair(list);
                ParseOptionalBracketed(list);
            }
            list.AddFrom(snapshot);
        }
        finally
        {
            WayPointListCache.Put(snapshot);
        }
    }

    /// <summary>
    /// The joined sources that follow the first source of a FROM group.
    /// </summary>
    protected void ParseWayPointRepetition(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        WayPointList snapshot = WayPointListCache.Get();
        try
        {
            snapshot.CopyFrom(list);
            // The zero-repetition path is kept whatever follows.
            AddWayNode(snapshot, 0);
            do
            {
                if (CheckLAToken(list, JoinedSourceStartTokens))
                {
                    AddWayNode(list, 1);
                    ParseCastExpression(list);
                    ListAddWithWayNode(snapshot, list, 0);
                }
            }
            while (list.Count != 0);
            list.MoveFrom(snapshot);
        }
        finally
        {
            WayPointListCache.Put(snapshot);
        }
    }

    /// <summary>
    /// Optional TRIM side keyword (ParseComparisonPredicate): none (0) or one of six.
    /// </summary>
    protected void ParseExpressionSuffixes(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(list);
            WayPointList result = WayPointListCache.Get();
            try
            {
                list.CopyFrom(start);
                // The no-keyword path is added whatever follows, so it lives next to any keyword
                // path. 545, 546 and 547 are also identifier starts, so one of them may be read
                // either as the keyword or as the start of what follows.
                AddWayNode(list, 0);
                result.AddFrom(list);
                list.CopyFrom(start);
                if (CheckLAToken(list, 419))
                {
                    AddWayNode(list, 1);
                    Expect(list, 419);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, 545))
                {
                    AddWayNode(list, 2);
                    Expect(list, 545);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, 453))
                {
                    AddWayNode(list, 3);
                    Expect(list, 453);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, 546))
                {
                    AddWayNode(list, 4);
                    Expect(list, 546);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, 497))
                {
                    AddWayNode(list, 5);
                    Expect(list, 497);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, 547))
                {
                    AddWayNode(list, 6);
                    Expect(list, 547);
                    result.AddFrom(list);
                }
                list.MoveFrom(result);
            }
            finally
            {
                WayPointListCache.Put(result);
            }
        }
        finally
        {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Optional characters to strip, before FROM.
    /// </summary>
    protected void ParseOptionalUnaryPrefix(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        WayPointList snapshot = WayPointListCache.Get();
        try
        {
            snapshot.CopyFrom(list);
            // The characters may be left out only where 171 comes next.
            if (CheckLAToken(snapshot, 171))
            {
                AddWayNode(snapshot, 0);
            }
            if (CheckLAToken(list, ExpressionStartTokens))
            {
                AddWayNode(list, 1);
                ParseExpression2(list);
            }
            list.AddFrom(snapshot);
        }
        finally
        {
            WayPointListCache.Put(snapshot);
        }
    }

    /// <summary>
    /// Kind of an ODBC date/time escape (ParseLiteralOperator).
    /// </summary>
    protected void ParseComparisonOperator3(WayPointList list)
    {
        // 545 is 0, 546 is 1 and 547 is 2.
        ParseTokenChoice(list, new[] { 545, 546, 547 });
    }

    /// <summary>
    /// Optional result marker of an ODBC call escape.
    /// </summary>
    protected void ParseOptionalNotOperator(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        WayPointList snapshot = WayPointListCache.Get();
        try
        {
            snapshot.CopyFrom(list);
            // The marker may be left out only where 67 comes next.
            if (CheckLAToken(snapshot, 67))
            {
                AddWayNode(snapshot, 0);
            }
            if (CheckLAToken(list, 550))
            {
                AddWayNode(list, 1);
                Expect(list, 550);
            }
            list.AddFrom(snapshot);
        }
        finally
        {
            WayPointListCache.Put(snapshot);
        }
    }

    /// <summary>
    /// Called routine of an ODBC call escape: a function call or a bare name (ParseFunctionCall).
    /// </summary>
    protected void ParseSelectOperand(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(list);
            WayPointList result = WayPointListCache.Get();
            try
            {
                list.CopyFrom(start);
                // FunctionNameStartTokens contains every identifier start. A plain name therefore
                // keeps both a call path and a bare-name path until the next token decides.
                if (CheckLAToken(list, FunctionNameStartTokens))
                {
                    AddWayNode(list, 0);
                    ParseParenthesizedSubQuery(list);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, IdentifierStartTokens))
                {
                    AddWayNode(list, 1);
                    ParsePredicate2(list);
                    result.AddFrom(list);
                }
                list.MoveFrom(result);
            }
            finally
            {
                WayPointListCache.Put(result);
            }
        }
        finally
        {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Optional second argument, after a comma (ParseOverClause).
    /// </summary>
    protected void ParseOptionalIsClause(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        WayPointList snapshot = WayPointListCache.Get();
        try
        {
            snapshot.CopyFrom(list);
            // The second argument may be left out only where 525 comes next.
            if (CheckLAToken(snapshot, 525))
            {
                AddWayNode(snapshot, 0);
            }
            if (CheckLAToken(list, 14))
            {
                AddWayNode(list, 1);
                Expect(list, 14);
                ParseExpression2(list);
            }
            list.AddFrom(snapshot);
        }
        finally
        {
            WayPointListCache.Put(snapshot);
        }
    }

    /// <summary>
    /// String unit of POSITION (ParseSortDirection).
    /// </summary>
    protected void ParseLogicalOperator(WayPointList list)
    {
        // 554 is 0, 555 is 1 and 556 is 2.
        ParseTokenChoice(list, new[] { 554, 555, 556 });
    }

    /// <summary>
    /// Part named in EXTRACT (ParseJoinType).
    /// </summary>
    protected void ParseTailSelection(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(list);
            WayPointList result = WayPointListCache.Get();
            try
            {
                list.CopyFrom(start);
                // These are the five duration keywords of ScaleKeywordTokens plus 340. Alternative
                // 1 takes the same pair as ParseRelationalOperator3.
                if (CheckLAToken(list, 409, 246, 111, 189, 241, 340))
                {
                    AddWayNode(list, 0);
                    ParseTypeName(list);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, 495, 496))
                {
                    AddWayNode(list, 1);
                    ParseLengthArgument(list);
                    result.AddFrom(list);
                }
                list.MoveFrom(result);
            }
            finally
            {
                WayPointListCache.Put(result);
            }
        }
        finally
        {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Duration keyword or 340 (ParseOuterJoinType).
    /// </summary>
    protected void ParseKeywordAlternative(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(list);
            WayPointList result = WayPointListCache.Get();
            try
            {
                list.CopyFrom(start);
                if (CheckLAToken(list, ScaleKeywordTokens))
                {
                    AddWayNode(list, 0);
                    ParseScaleArgument(list);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, 340))
                {
                    AddWayNode(list, 1);
                    Expect(list, 340);
                    result.AddFrom(list);
                }
                list.MoveFrom(result);
            }
            finally
            {
                WayPointListCache.Put(result);
            }
        }
        finally
        {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// The other two EXTRACT parts (ParseFullJoinType).
    /// </summary>
    protected void ParseRelationalOperator3(WayPointList list)
    {
        // 495 is 0 and 496 is 1.
        ParseTokenChoice(list, new[] { 495, 496 });
    }

    /// <summary>
    /// Duration keyword (ParseSetOperator).
    /// </summary>
    protected void ParseJoinKeyword(WayPointList list)
    {
        // Node numbers are positions in ScaleKeywordTokens: 409 is 0, 246 is 1, 111 is 2, 189 is 3
        // and 241 is 4.
        ParseTokenChoice(list, ScaleKeywordTokens);
    }

    /// <summary>
    /// Data type (SQLType): user-defined type name (0) or built-in type (1).
    /// </summary>
    protected void ParseDataType(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(list);
            WayPointList result = WayPointListCache.Get();
            try
            {
                list.CopyFrom(start);
                if (CheckLAToken(list, IdentifierStartTokens))
                {
                    AddWayNode(list, 0);
                    ParseDecimalType(list);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                // Most of these tokens are also identifier starts, so a built-in type keyword
                // usually keeps both alternatives alive until later tokens decide. A few, such as
                // 558 and 559, reach only this branch.
                if (CheckLAToken(list, StandardTypeStartTokens))
                {
                    AddWayNode(list, 1);
                    ParseStandardType(list);
                    result.AddFrom(list);
                }
                list.MoveFrom(result);
            }
            finally
            {
                WayPointListCache.Put(result);
            }
        }
        finally
        {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Built-in data type, one alternative per case of the standard branch of SQLType.
    /// </summary>
    protected void ParseStandardType(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(list);
            WayPointList result = WayPointListCache.Get();
            try
            {
                list.CopyFrom(start);
                if (CheckLAToken(list, 136))
                {
                    AddWayNode(list, 0);
                    Expect(list, 136);
                    Expect(list, 294);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                // This list must hold exactly the first tokens of ParseCharacterTypeName's
                // alternatives. A token listed here but not there passes this test and is then
                // dropped.
                if (CheckLAToken(list, 181, 508, 559, 424, 76, 558, 75))
                {
                    AddWayNode(list, 1);
                    ParseCharacterTypeName(list);
                    ParseBracketedTail(list);
                    ParseOptionalCcsid(list);
                    ParseOptionalBracketed2(list);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, 445, 565))
                {
                    AddWayNode(list, 2);
                    ParseSuffixOrKeyword(list);
                    ParseBracketedPair(list);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, 469, 566, 437, 438))
                {
                    AddWayNode(list, 3);
                    ParseKeywordChoice(list);
                    ParseBracketedList2(list);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, 376, 375))
                {
                    AddWayNode(list, 4);
                    ParseJoinKind2(list);
                    ParseBracketedCall(list);
                    ParseNamedRange(list);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, 451))
                {
                    AddWayNode(list, 5);
                    Expect(list, 451);
                    ParseFunctionOrSource(list);
                    result.AddFrom(list);
                }
                list.MoveFrom(result);
            }
            finally
            {
                WayPointListCache.Put(result);
            }
        }
        finally
        {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Character and other length types of SQLType (its first case list).
    /// </summary>
    protected void ParseCharacterTypeName(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(list);
            WayPointList result = WayPointListCache.Get();
            try
            {
                list.CopyFrom(start);
                // This test drops all other paths before ParseTokenChoice tests the same two
                // tokens again.
                if (CheckLAToken(list, 76, 75))
                {
                    AddWayNode(list, 0);
                    // A second node records which of the two tokens was read, so 76 gives 0, 0 and
                    // 75 gives 0, 1.
                    ParseTokenChoice(list, new[] { 76, 75 });
                    ParseOptionalVarying(list);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, 508))
                {
                    AddWayNode(list, 1);
                    Expect(list, 508);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, 424))
                {
                    AddWayNode(list, 2);
                    Expect(list, 424);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, 181))
                {
                    AddWayNode(list, 3);
                    Expect(list, 181);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, 558))
                {
                    AddWayNode(list, 4);
                    Expect(list, 558);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, 559))
                {
                    AddWayNode(list, 5);
                    Expect(list, 559);
                    result.AddFrom(list);
                }
                list.MoveFrom(result);
            }
            finally
            {
                WayPointListCache.Put(result);
            }
        }
        finally
        {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Optional suffix of the 76/75 character types: none (0) or ParseVaryingOrLargeObject (1).
    /// </summary>
    protected void ParseOptionalVarying(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        WayPointList snapshot = WayPointListCache.Get();
        try
        {
            snapshot.CopyFrom(list);
            // The none path is kept whatever follows.
            AddWayNode(snapshot, 0);
            if (CheckLAToken(list, 509, 452))
            {
                AddWayNode(list, 1);
                ParseVaryingOrLargeObject(list);
            }
            list.AddFrom(snapshot);
        }
        finally
        {
            WayPointListCache.Put(snapshot);
        }
    }

    protected void ParseVaryingOrLargeObject(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(list);
            WayPointList result = WayPointListCache.Get();
            try
            {
                list.CopyFrom(start);
                if (CheckLAToken(list, 509))
                {
                    AddWayNode(list, 0);
                    Expect(list, 509);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, 452))
                {
                    AddWayNode(list, 1);
                    Expect(list, 452);
                    // 557 must follow 452, because the pair forms one alternative.
                    Expect(list, 557);
                    result.AddFrom(list);
                }
                list.MoveFrom(result);
            }
            finally
            {
                WayPointListCache.Put(result);
            }
        }
        finally
        {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Optional 74 followed by a number or one of three keywords.
    /// </summary>
    protected void ParseOptionalCcsid(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        WayPointList snapshot = WayPointListCache.Get();
        try
        {
            snapshot.CopyFrom(list);
            // The path without 74 is kept whatever follows.
            AddWayNode(snapshot, 0);
            if (CheckLAToken(list, 74))
            {
                AddWayNode(list, 1);
                Expect(list, 74);
                ParseLeadingTerm(list);
            }
            list.AddFrom(snapshot);
        }
        finally
        {
            WayPointListCache.Put(snapshot);
        }
    }

}
}
