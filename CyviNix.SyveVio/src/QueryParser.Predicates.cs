/*
 * Recursive-descent routines of the QueryParser that turn joined sources, aliases, expression
 * lists and boolean predicates into SQL syntax-tree nodes, each returned through an out parameter.
 * At every choice point the value of GetWayNode().Data picks the alternative, and Get consumes
 * tokens. Any unexpected decision value throws an Exception whose message comes from
 * ResourceStrings entry 63448. Boolean parsing descends from AND chains through NOT to predicates
 * and then to arithmetic expressions. ParseJoinedSource, ParseNotExpression and ParseNotCondition
 * call themselves for nested sources and repeated negation, and every node is built with the
 * parser's shared SQLContext.
 */
using System;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class QueryParser : BaseParser
{
    /// <summary>
    /// Parses one source of a join list. The outer decision picks one of three forms: a source with
    /// no join kind, a cross-joined source, or a qualified join. A qualified join carries a join
    /// kind and a condition parsed into JoinOn, and it is the only form that can gather further
    /// joined sources into an SQLFromGroup.
    /// </summary>
    public void ParseJoinedSource(out SQLFromSource a)
    {
        switch (this.GetWayNode().Data)
        {
        case 0:
            this.Get();
            this.ParseFromSource6(out a);
            // JoinKind is cleared to null for this form, whatever ParseFromSource6 left in it.
            a.JoinKind = null;
            return;
        case 1:
            // The cross-join form consumes two tokens before the source, while the plain form
            // consumes one.
            this.Get();
            this.Get();
            this.ParseFromSource6(out a);
            a.JoinKind = new SQLJoinKindCross(this.SQLContext);
            return;
        case 2:
            // The join kind is decided first. The source it belongs to is parsed only after the
            // Get that follows this switch.
            SQLJoinKind joinKind = null;
            switch (this.GetWayNode().Data)
            {
            case 0:
                switch (this.GetWayNode().Data)
                {
                case 0:
                    this.Get();
                    // This form consumes one token and leaves the Inner flag untouched, unlike the
                    // form below, which sets it to false.
                    joinKind = new SQLJoinKindInner(this.SQLContext);
                    break;
                case 1:
                    switch (this.GetWayNode().Data)
                    {
                    case 0:
                        this.Get();
                        joinKind = new SQLJoinKindLeft(this.SQLContext);
                        break;
                    case 1:
                        this.Get();
                        joinKind = new SQLJoinKindRight(this.SQLContext);
                        break;
                    case 2:
                        this.Get();
                        joinKind = new SQLJoinKindFull(this.SQLContext);
                        break;
                    default:
                        throw new Exception(ResourceStrings.GetInternedString("", 63448));
                    }
                    // An optional extra token marks the join as outer. The cast needs
                    // SQLJoinKindLeft, SQLJoinKindRight and SQLJoinKindFull to be SQLJoinKindOuter
                    // types; otherwise it throws InvalidCastException.
                    if (this.GetWayNode().Data == 1)
                    {
                        this.Get();
                        ((SQLJoinKindOuter) joinKind).Outer = true;
                    }
                    break;
                default:
                    throw new Exception(ResourceStrings.GetInternedString("", 63448));
                }
                break;
            case 1:
                // This form consumes no token for the kind. It still builds an SQLJoinKindInner,
                // but with Inner set to false.
                joinKind = new SQLJoinKindInner(this.SQLContext);
                ((SQLJoinKindInner) joinKind).Inner = false;
                break;
            default:
                throw new Exception(ResourceStrings.GetInternedString("", 63448));
            }
            // Every qualified form consumes one token after the join kind and before the joined
            // source itself.
            this.Get();
            this.ParseFromSource6(out a);
            // When more joined sources follow, the source just parsed becomes the first member of
            // a new SQLFromGroup, and a is replaced by the group. Each following source is parsed
            // by a recursive call, so it carries its own kind and condition. Example: with two
            // following sources s1 and s2, the group holds [a, s1, s2], and the kind and condition
            // set below attach to the group, not to the first source.
            if (this.GetWayNode().Data == 1)
            {
                var group = new SQLFromGroup(this.SQLContext);
                group.Add(a);
                a = group;
                SQLFromSource source;
                do
                {
                    this.ParseJoinedSource(out source);
                    group.Add(source);
                } while (this.GetWayNode().Data == 1);
            }
            // The kind is assigned after grouping, so it lands on whichever object a now refers
            // to.
            a.JoinKind = joinKind;
            // Consumes one token, then parses a full OR expression into the JoinOn field of that
            // same object.
            this.Get();
            this.ParseOrExpression(out a.JoinOn);
            return;
        default:
            throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }
    }

    /// <summary>
    /// An optional leading token is recorded as AsKeyword, and a required identifier follows in
    /// Alias.
    /// </summary>
    public void ParseAlias(out SQLAliasObjectAlias a)
    {
        a = new SQLAliasObjectAlias(this.SQLContext);
        if (this.GetWayNode().Data == 1)
        {
            this.Get();
            a.AsKeyword = true;
        }
        this.ParseIdentifier(out a.Alias);
    }

    /// <summary>
    /// Returns null rather than an empty list when the first decision is not 1, so callers can
    /// receive a null list. Otherwise it collects one or more ParseOrExpressionTerm items,
    /// consuming one separator token before each extra item.
    /// </summary>
    public void ParseExpressionList(out SQLExpressionList a)
    {
        a = null;
        if (this.GetWayNode().Data != 1)
            return;
        SQLExpressionItem item;
        this.ParseOrExpressionTerm(out item);
        a = new SQLExpressionList(this.SQLContext);
        a.Add(item);
        while (this.GetWayNode().Data == 1)
        {
            this.Get();
            this.ParseOrExpressionTerm(out item);
            a.Add(item);
        }
    }

    /// <summary>
    /// Unlike ParseExpressionList, this never returns null, and the list always holds at least one
    /// item because the first item is parsed unconditionally.
    /// </summary>
    public void ParseSetItems(out SQLExpressionList a)
    {
        a = new SQLExpressionList(this.SQLContext);
        SQLExpressionItem item;
        this.ParseOrExpressionTerm(out item);
        a.Add(item);
        while (this.GetWayNode().Data == 1)
        {
            this.Get();
            this.ParseOrExpressionTerm(out item);
            a.Add(item);
        }
    }

    /// <summary>
    /// Folds a chain of NOT-level operands into one flat SQLExpressionAnd instead of nesting them.
    /// Example: operands x, y and z give an And with items [x, y, z], while a lone x is returned as
    /// itself with no And wrapper.
    /// </summary>
    public void ParseAndExpression(out SQLExpressionItem a)
    {
        SQLExpressionAnd sqlExpressionAnd = null;
        this.ParseNotExpression(out a);
        while (this.GetWayNode().Data == 1)
        {
            // Both alternatives consume one token and produce the same And node, so the tree does
            // not record which of the two matched.
            switch (this.GetWayNode().Data)
            {
            case 0:
                this.Get();
                break;
            case 1:
                this.Get();
                break;
            default:
                throw new Exception(ResourceStrings.GetInternedString("", 63448));
            }
            // The And node is created on the first connective and seeded with the operand parsed
            // before it, which keeps a single operand unwrapped.
            if (sqlExpressionAnd == null)
            {
                sqlExpressionAnd = new SQLExpressionAnd(this.SQLContext);
                sqlExpressionAnd.Add(a);
            }

            this.ParseNotExpression(out a);
            sqlExpressionAnd.Add(a);
        }

        if (sqlExpressionAnd != null)
            a = sqlExpressionAnd;
    }

    /// <summary>
    /// Each leading token taken by the first alternative wraps the rest in one SQLExpressionNot
    /// through recursion, so two such tokens give Not(Not(p)); the nesting is never collapsed.
    /// </summary>
    public void ParseNotExpression(out SQLExpressionItem a)
    {
        switch (this.GetWayNode().Data)
        {
        case 0:
            this.Get();
            this.ParseNotExpression(out a);
            a = new SQLExpressionNot(this.SQLContext, a);
            break;
        case 1:
            this.ParsePredicate(out a);
            break;
        default:
            throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }
    }

    /// <summary>
    /// Parses a left operand or an SQLExpressionExists test. After the operand it applies at most
    /// one postfix form that wraps it: a binary test against a keyword constant, a comparison, a
    /// null test, one of two pattern forms, a between test, or a membership test.
    /// </summary>
    public void ParsePredicate(out SQLExpressionItem a)
    {
        switch (this.GetWayNode().Data)
        {
        case 0:
            switch (this.GetWayNode().Data)
            {
            case 0:
                // This alternative parses no left operand, so a is null, and any postfix branch
                // below takes that null as its left operand.
                a = null;
                break;
            case 1:
                this.ParseArithmeticExpression(out a);
                break;
            default:
                throw new Exception(ResourceStrings.GetInternedString("", 63448));
            }
            break;
        case 1:
            // The exists form consumes two tokens and parses the subquery straight into the node's
            // SubQuery field. It then consumes one trailing token and returns at once, so no
            // postfix form can follow it.
            this.Get();
            this.Get();
            a = new SQLExpressionExists(this.SQLContext);
            this.ParseSubSelect(out ((SQLExpressionExists) a).SubQuery);
            this.Get();
            return;
        default:
            throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }
        var haveNot = false;
        SQLOperator op;
        SQLExpressionLikeTemplate likeTemplate;
        switch (this.GetWayNode().Data)
        {
        // With no postfix form, a is returned as parsed, which may be null from the alternative
        // above.
        case 0:
            break;
        case 1:
            // Builds a binary node whose right side is a new SQLExpressionConstant holding one of
            // two keywords. Both the operator text and the keyword text come from resource
            // strings, not from the consumed tokens.
            this.Get();
            op = new SQLOperator(this.SQLContext, ResourceStrings.GetInternedString("", 63182));
            var sqlExpressionConstant = new SQLExpressionConstant(this.SQLContext);
            switch (this.GetWayNode().Data)
            {
            case 0:
                this.Get();
                sqlExpressionConstant.AddKeyword(ResourceStrings.GetInternedString("", 61645));
                break;
            case 1:
                this.Get();
                sqlExpressionConstant.AddKeyword(ResourceStrings.GetInternedString("", 58449));
                break;
            default:
                throw new Exception(ResourceStrings.GetInternedString("", 63448));
            }
            a = new SQLExpressionOperatorBinary(this.SQLContext, a, op, sqlExpressionConstant);
            break;
        case 2:
            // The binary node starts with only its left side and operator. Its RExpression is
            // filled in next, by either an arithmetic expression or a quantified subquery
            // comparison.
            this.ParseComparisonOperator(out op);
            a = new SQLExpressionOperatorBinary(this.SQLContext, a, op);
            switch (this.GetWayNode().Data)
            {
            case 0:
                this.ParseArithmeticExpression(out ((SQLExpressionOperatorBinary) a).RExpression);
                break;
            case 1:
                this.ParseQuantifiedSubQueryComparison(out ((SQLExpressionOperatorBinary) a).RExpression);
                break;
            default:
                throw new Exception(ResourceStrings.GetInternedString("", 63448));
            }
            break;
        case 3:
            // Consumes one token, then an optional negating token that sets haveNot, then one more
            // token before the SQLExpressionIsNull is built.
            this.Get();
            if (this.GetWayNode().Data == 1)
            {
                this.Get();
                haveNot = true;
            }

            this.Get();
            // The cast requires SQLExpressionIsNull to derive from SQLExpressionIs.
            a = new SQLExpressionIsNull(this.SQLContext, a);
            ((SQLExpressionIs) a).HaveNot = haveNot;
            break;
        case 4:
            // The operand is wrapped before the optional negation is read, so HaveNot is set on
            // the template already stored in a. This form fixes LikeOperator from a resource
            // string and parses the pattern into Like. If the next decision is 1, it also consumes
            // one token and parses an escape expression into Escape.
            likeTemplate = new SQLExpressionLikeTemplate(this.SQLContext, a);
            a = likeTemplate;
            if (this.GetWayNode().Data == 1)
            {
                this.Get();
                likeTemplate.HaveNot = true;
            }

            this.Get();
            likeTemplate.LikeOperator = ResourceStrings.GetInternedString("", 61178);
            this.ParseArithmeticExpression(out likeTemplate.Like);
            if (this.GetWayNode().Data == 1)
            {
                this.Get();
                this.ParseArithmeticExpression(out likeTemplate.Escape);
            }
            break;
        case 5:
            // Same shape as the form above, except that the operator text is one of two resource
            // strings, chosen by which token matched, and no escape expression is parsed.
            likeTemplate = new SQLExpressionLikeTemplate(this.SQLContext, a);
            a = likeTemplate;
            if (this.GetWayNode().Data == 1)
            {
                this.Get();
                likeTemplate.HaveNot = true;
            }

            switch (this.GetWayNode().Data)
            {
            case 0:
                this.Get();
                likeTemplate.LikeOperator = ResourceStrings.GetInternedString("", 63377);
                break;
            case 1:
                this.Get();
                likeTemplate.LikeOperator = ResourceStrings.GetInternedString("", 59871);
                break;
            default:
                throw new Exception(ResourceStrings.GetInternedString("", 63448));
            }
            this.ParseArithmeticExpression(out likeTemplate.Like);
            break;
        case 6:
            // LExpression is set explicitly even though a is also passed to the constructor. Min
            // and Max are each parsed after one consumed token.
            var between = new SQLExpressionBetween(this.SQLContext, a);
            between.LExpression = a;
            a = between;
            if (this.GetWayNode().Data == 1)
            {
                this.Get();
                between.HaveNot = true;
            }

            this.Get();
            this.ParseArithmeticExpression(out between.Min);
            this.Get();
            this.ParseArithmeticExpression(out between.Max);
            break;
        case 7:
            // haveNot is read before the two tokens that precede the list or subquery, then copied
            // to whichever SQLExpressionIn subtype gets built. The final Get consumes one trailing
            // token after the items.
            if (this.GetWayNode().Data == 1)
            {
                this.Get();
                haveNot = true;
            }

            this.Get();
            this.Get();
            SQLExpressionIn sqlExpressionIn = null;
            switch (this.GetWayNode().Data)
            {
            case 0:
                sqlExpressionIn = new SQLExpressionInSubQuery(this.SQLContext, a);
                this.ParseSubSelect(out ((SQLExpressionInSubQuery) sqlExpressionIn).SubQuery);
                break;
            case 1:
                sqlExpressionIn = new SQLExpressionInSet(this.SQLContext, a);
                // Because the set form uses ParseSetItems, a membership set always has at least
                // one item.
                this.ParseSetItems(out ((SQLExpressionInSet) sqlExpressionIn).SetItems);
                break;
            default:
                throw new Exception(ResourceStrings.GetInternedString("", 63448));
            }

            sqlExpressionIn.HaveNot = haveNot;
            a = sqlExpressionIn;
            this.Get();
            break;
        default:
            throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }
    }

    /// <summary>
    /// Builds a left-associative chain in which each operator wraps the tree built so far as its
    /// left side. Example: operands p, q and r with two operators give ((p op1 q) op2 r). All three
    /// operator alternatives share one precedence level in this loop.
    /// </summary>
    public void ParseArithmeticExpression(out SQLExpressionItem a)
    {
        this.ParseBinaryExpression(out a);
        while (this.GetWayNode().Data == 1)
        {
            SQLOperator op;
            switch (this.GetWayNode().Data)
            {
            case 0:
                this.Get();
                break;
            case 1:
                this.Get();
                break;
            case 2:
                this.Get();
                break;
            default:
                throw new Exception(ResourceStrings.GetInternedString("", 63448));
            }
            // Every alternative only calls Get, so the operator node is built from t.val the same
            // way whichever alternative matched.
            op = new SQLOperator(this.SQLContext, this.t.val);
            a = new SQLExpressionOperatorBinary(this.SQLContext, a, op);
            this.ParseBinaryExpression(out ((SQLExpressionOperatorBinary) a).RExpression);
        }
    }

    /// <summary>
    /// Each of the ten alternatives consumes exactly one token. The SQLOperator takes its text from
    /// t.val after the switch, so it holds the text of the matched token.
    /// </summary>
    public void ParseComparisonOperator(out SQLOperator a)
    {
        switch (this.GetWayNode().Data)
        {
        case 0:
            this.Get();
            break;
        case 1:
            this.Get();
            break;
        case 2:
            this.Get();
            break;
        case 3:
            this.Get();
            break;
        case 4:
            this.Get();
            break;
        case 5:
            this.Get();
            break;
        case 6:
            this.Get();
            break;
        case 7:
            this.Get();
            break;
        case 8:
            this.Get();
            break;
        case 9:
            this.Get();
            break;
        default:
            throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }

        a = new SQLOperator(this.SQLContext, this.t.val);
    }

    /// <summary>
    /// Maps the quantifier alternative to SQLCompareWithSet All, Some or Any. It then consumes one
    /// more token, parses the subquery into the new node and consumes one trailing token.
    /// </summary>
    public void ParseQuantifiedSubQueryComparison(out SQLExpressionItem a)
    {
        SQLCompareWithSet compareType;
        switch (this.GetWayNode().Data)
        {
        case 0:
            this.Get();
            compareType = SQLCompareWithSet.All;
            break;
        case 1:
            this.Get();
            compareType = SQLCompareWithSet.Some;
            break;
        case 2:
            this.Get();
            compareType = SQLCompareWithSet.Any;
            break;
        default:
            throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }

        this.Get();
        a = new SQLExpressionCompWithSubQuery(this.SQLContext);
        this.ParseSubSelect(out ((SQLExpressionCompWithSubQuery) a).SubQuery);
        // CompareType is set after the subquery is parsed, through a cast that requires
        // SQLExpressionCompWithSubQuery to derive from SQLExpressionCompWithSet.
        this.Get();
        ((SQLExpressionCompWithSet) a).CompareType = compareType;
    }

    /// <summary>
    /// Builds a logical SQLExpressionNodeList whose Items is an AstNodeWithList. Tokens are
    /// consumed with Get, while the output text is appended separately as keywords, symbols and
    /// spaces taken from resource strings, so the list's text does not copy the consumed tokens.
    /// Only the column references and the expression are real subtrees.
    /// </summary>
    public void ParseColumnListPredicate(out SQLExpressionItem a)
    {
        a = new SQLExpressionNodeList(this.SQLContext);
        var nodes = new AstNodeWithList(this.SQLContext);
        var nodeList = (SQLExpressionNodeList) a;
        nodeList.Items = nodes;
        nodeList.Logical = true;
        this.Get();
        this.Get();
        nodes.Keyword(ResourceStrings.GetInternedString("", 62596)).Symbol(ResourceStrings.GetInternedString("", 57973));
        SQLObjectColumn column;
        // Each column except the last is followed by one consumed token and a separator symbol.
        // The last column is parsed after the loop and closed with a different symbol, so at least
        // one column is always required.
        while (this.GetWayNode().Data == 1)
        {
            this.ParseColumnReference(out column);
            this.Get();
            nodes.Add(column);
            nodes.Symbol(ResourceStrings.GetInternedString("", 62373)).Space();
        }

        this.ParseColumnReference(out column);
        this.Get();
        nodes.Add(column);
        nodes.Symbol(ResourceStrings.GetInternedString("", 62372)).Space();
        // Consumes two more tokens, which are matched by a keyword, a space and the same symbol
        // emitted before the column list. A single expression term is parsed after them.
        this.Get();
        this.Get();
        nodes.Keyword(ResourceStrings.GetInternedString("", 62432)).Space().Symbol(ResourceStrings.GetInternedString("", 57973));
        SQLExpressionItem expression;
        this.ParseOrExpressionTerm(out expression);
        nodes.Add(expression);
        // An optional trailing clause has three alternatives. In each one, the number of Get calls
        // equals the number of keywords appended: four for the first alternative and three for the
        // others.
        if (this.GetWayNode().Data == 1)
        {
            switch (this.GetWayNode().Data)
            {
            case 0:
                this.Get();
                this.Get();
                this.Get();
                this.Get();
                nodes.Space().Keyword(ResourceStrings.GetInternedString("", 58368)).Space()
                    .Keyword(ResourceStrings.GetInternedString("", 61491))
                    .Space()
                    .Keyword(ResourceStrings.GetInternedString("", 59178))
                    .Space()
                    .Keyword(ResourceStrings.GetInternedString("", 60806));
                // The first alternative can be followed by three more tokens, which append the
                // same three keywords as the third alternative.
                if (this.GetWayNode().Data == 1)
                {
                    this.Get();
                    this.Get();
                    this.Get();
                    nodes.Space().Keyword(ResourceStrings.GetInternedString("", 59122)).Space()
                        .Keyword(ResourceStrings.GetInternedString("", 61312))
                        .Space()
                        .Keyword(ResourceStrings.GetInternedString("", 61206));
                }

                break;
            case 1:
                this.Get();
                this.Get();
                this.Get();
                nodes.Space().Keyword(ResourceStrings.GetInternedString("", 58368)).Space()
                    .Keyword(ResourceStrings.GetInternedString("", 59004))
                    .Space()
                    .Keyword(ResourceStrings.GetInternedString("", 60806));
                break;
            case 2:
                this.Get();
                this.Get();
                this.Get();
                nodes.Space().Keyword(ResourceStrings.GetInternedString("", 59122)).Space()
                    .Keyword(ResourceStrings.GetInternedString("", 61312))
                    .Space()
                    .Keyword(ResourceStrings.GetInternedString("", 61206));
                break;
            default:
                throw new Exception(ResourceStrings.GetInternedString("", 63448));
            }
        }

        // Consumes the final token and closes the list with the same symbol that followed the last
        // column.
        this.Get();
        nodes.Symbol(ResourceStrings.GetInternedString("", 62372));
    }

    /// <summary>
    /// Parses a reference of one, two or three parts. Each part is inserted at index 0, so the list
    /// ends in reverse source order. Example: parts p1, p2 and p3, read in that order, leave the
    /// list as [p3, p2, p1].
    /// </summary>
    public void ParseColumnReference(out SQLObjectColumn a)
    {
        a = new SQLObjectColumn(this.SQLContext);
        AstTokenIdentifier identifier;
        if (this.GetWayNode().Data == 1)
        {
            if (this.GetWayNode().Data == 1)
            {
                switch (this.GetWayNode().Data)
                {
                case 0:
                    this.ParseIdentifier(out identifier);
                    a.Insert(0, identifier);
                    break;
                case 1:
                    // This alternative reads no identifier token. InsertIdentifier adds the
                    // leading entry directly, and the separator Get below still runs.
                    a.InsertIdentifier(0, "", false, 2);
                    break;
                default:
                    throw new Exception(ResourceStrings.GetInternedString("", 63448));
                }

                // Each qualifier part is followed by one consumed separator token before the next
                // part is read.
                this.Get();
            }

            this.ParseIdentifier(out identifier);
            a.Insert(0, identifier);
            this.Get();
        }

        this.ParseIdentifier(out identifier);
        a.Insert(0, identifier);
    }

    /// <summary>
    /// Uses the same flattening as ParseAndExpression, but with a single connective alternative and
    /// NOT-condition operands. One operand comes back unwrapped, and n operands become one
    /// SQLExpressionAnd with n items.
    /// </summary>
    public void ParseAndCondition(out SQLExpressionItem a)
    {
        SQLExpressionAnd sqlExpressionAnd = null;
        this.ParseNotCondition(out a);
        while (this.GetWayNode().Data == 1)
        {
            this.Get();
            if (sqlExpressionAnd == null)
            {
                sqlExpressionAnd = new SQLExpressionAnd(this.SQLContext);
                sqlExpressionAnd.Add(a);
            }

            this.ParseNotCondition(out a);
            sqlExpressionAnd.Add(a);
        }

        if (sqlExpressionAnd != null)
            a = sqlExpressionAnd;
    }

    /// <summary>
    /// Mirrors ParseNotExpression: each leading token adds one SQLExpressionNot layer. Once the
    /// leading tokens run out, it calls ParsePredicate2 rather than ParsePredicate.
    /// </summary>
    public void ParseNotCondition(out SQLExpressionItem a)
    {
        switch (this.GetWayNode().Data)
        {
        case 0:
            this.Get();
            this.ParseNotCondition(out a);
            a = new SQLExpressionNot(this.SQLContext, a);
            break;
        case 1:
            this.ParsePredicate2(out a);
            break;
        default:
            throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }
    }
}
}
