/*
 * Parses the FROM part of a query into a tree of SQLFromSource nodes by recursive descent. Each
 * rule reads GetWayNode().Data to choose a branch, calls Get() to step past the tokens it
 * consumes, and returns the node it built through an out parameter. ParseFromGroupItems collects a
 * first source and then joined sources into a SQLFromGroup. ParseFromSourceItem builds one source
 * and may recurse back into group or subquery parsing, while ParseJoinedSource adds a join kind
 * and, for keyed joins, an ON condition. The keyword, reserved-word, set-operator and
 * join-modifier rules only consume tokens, and the overrides at the end expose fixed entry points
 * into these rules.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel.Design.Serialization;
using System.Data.OleDb;
using System.Data.Common;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Xml.XPath;
using System.Resources;
using CyviNix.SyveVio;

internal partial class QueryGrammarParser2	: BaseParser
{
    /// <summary>
    /// Appends to the group it is given rather than creating one, so the caller owns s and any
    /// items already in it stay in front. The first item is always a plain source; every later item
    /// comes from ParseJoinedSource and carries its own join information.
    /// </summary>
    public void ParseFromGroupItems	( SQLFromGroup						s	)
    {
        SQLFromSource s2 = null;

        ParseFromSourceItem	( out	s2	)	;
        if ((s2 != null ) )
            s.Add(	s2	)	;

        // The way node is read again on each pass because ParseJoinedSource advances the tokens.
        // The loop stops at the first value other than 1, so with no joins s gains just the first
        // source.
        while ((GetWayNode().Data == 1)) {
            ParseJoinedSource	( out	s2	)	;
            if ((s2 != null ) )
                s.Add(	s2	)	;
        }
    }

    /// <summary>
    /// Picks one of four source shapes from the way node. Every branch either assigns s or throws,
    /// so a normal return always yields a node.
    /// </summary>
    public void ParseFromSourceItem	(out	SQLFromSource					s)
    {
        switch (GetWayNode(). Data )
        {
            case 0 :
                // Consumes the token that opens this branch; a second way-node read then chooses
                // between a nested group and a subquery.
                Get();
                switch (GetWayNode().Data) {
                    case 0 :
                        {
                            // The nested group's items are parsed straight into the new node. The
                            // Get after them steps over the token that ends the group, and no
                            // alias is read for this shape.
                            s = new SQLFromGroup(	SQLContext	)	;
                            ParseFromGroupItems	(	(SQLFromGroup)(	s	)	)	;
                            Get();
                        }	break;
                    case 1 :
                        {
                            // The subquery is written into the SubQuery field of the new node
                            // through an out argument. An alias is read only after the token that
                            // ends the subquery, and only when the way node reads 1.
                            s = new SQLFromQuery(	SQLContext	)	;
                            ParseSubSelectStatement	(out	((SQLFromQuery)(	s	)).SubQuery	)	;
                            Get();
                            if ((GetWayNode(	).Data == 1) ) ParseAliasClause	(out	s.Alias	)	;
                        }	break;
                    default :
                        // Any way-node value without a branch ends parsing with an exception;
                        // every rule in this file throws the same way.
                        throw new System.Exception(	StringResolver.Decode(	"", 61205	)	);
                }
                break;

            case 1 :
                {
                    // A function source is read as name, one token, argument list, then one more
                    // token. Params may be left null, because ParseExpressionList2 returns null
                    // when no argument starts the list.
                    s = new SQLFromFunction(	SQLContext	)	;
                    ParseDatabaseObject	(out	((SQLFromFunction)(s)).Name	)	;
                    Get();
                    ParseExpressionList2	(out	((SQLFromFunction)(s)).Params	)	;
                    Get();
                    if ((GetWayNode(	).Data == 1) ) ParseAliasClause	(out	s.Alias	)	;
                }	break;

            case 2 :
                {
                    // After the object name and optional alias, a further value of 1 starts a run
                    // of set operators. Up to two tokens open it, ParseSetOperator runs once and
                    // then again after each separating token, and a final Get closes the run. The
                    // operators are only consumed and nothing is stored on the SQLFromObject.
                    s = new SQLFromObject(	SQLContext	)	;
                    ParseDatabaseObject	(out	((SQLFromObject)(s)).FromObj	)	;
                    if ((GetWayNode(	).Data == 1) ) ParseAliasClause	( out	s.Alias	)	;
                    if ((GetWayNode().Data == 1)) {
                        if ((GetWayNode().Data == 1))
                            Get();
                        Get();
                        ParseSetOperator	();
                        while ((GetWayNode().Data == 1)) {
                            Get();
                            ParseSetOperator	();
                        }

                        Get();
                    }
                }	break;

            case 3 :
                {
                    // Follows the same token sequence as the function branch but consumes one
                    // extra leading token first. Name and Params are written through the
                    // SQLFromFunction view of the new node.
                    Get();
                    s = new SQLFromBuiltInFunction(	SQLContext	)						;
                    ParseDatabaseObject( out ((SQLFromFunction)(s)).Name	)	;
                    Get();
                    ParseExpressionList2( out ( (SQLFromFunction)(s)).Params	)	;
                    Get();
                    if ((GetWayNode(	).Data == 1) ) ParseAliasClause	(out	s.Alias	)	;
                }	break;

            default :
                throw new System.Exception(	StringResolver.Decode(	"", 61205	)	);
        }
    }

    /// <summary>
    /// Parses one source that follows the first in a group. The first three branches consume one or
    /// two leading tokens and read no ON condition. The fourth branch picks a join kind, parses the
    /// source, and then requires an ON condition.
    /// </summary>
    public void ParseJoinedSource	(out	SQLFromSource					s)
    {
        switch (GetWayNode(). Data )
        {
            case 0 :
                Get();
                ParseFromSourceItem	( out	s	);
                // JoinKind is cleared after parsing, so this item is stored with no join kind and
                // no ON condition.
                s.JoinKind = null;
                break;

            case 1 :
                Get();
                ParseFromSourceItem	( out	s	);
                s.JoinKind = null;
                break;

            case 2 :
                Get();
                Get();
                ParseFromSourceItem	(out	s	);
                // This two-token form records a cross join and, like the two branches above, reads
                // no ON condition.
                s.JoinKind = new SQLJoinKindCross(	SQLContext	)	;
                break;

            case 3 :
                SQLJoinKind w;

                // w starts null; each branch of the switch below either sets it or throws.
                w = null;

                // Value 0 reads explicit join words and consumes tokens. Value 1 consumes nothing
                // here and still produces an inner join kind.
                switch (GetWayNode().Data) {
                    case 0 :
                        switch (GetWayNode().Data) {
                            case 0 :
                                Get();
                                w = new SQLJoinKindInner(	SQLContext	)	;
                                break;

                            case 1 :
                                // Left, right and full each consume one token before the optional
                                // outer marker is checked.
                                switch (GetWayNode(	).Data) {
                                    case 0 :
                                    {
                                        Get();
                                        w = new SQLJoinKindLeft(	SQLContext	)	   ;
                                    }	break;

                                    case 1 :
                                    {
                                        Get();
                                        w = new SQLJoinKindRight(	SQLContext	);
                                    }	break;

                                    case 2 :
                                    {
                                        Get();
                                        w = new SQLJoinKindFull(	SQLContext	);
                                    }	break;

                                    default :
                                        throw new System.Exception(	StringResolver.Decode(	"", 61205	)	);
                                }
                                // An optional extra token sets Outer, through a SQLJoinKindOuter
                                // cast of the kind just built.
                                if ((GetWayNode().Data == 1)) {
                                    Get();
                                    ((SQLJoinKindOuter)( w )).Outer = true;
                                }
                                break;
                            default :
                                throw new System.Exception(	StringResolver.Decode(	"", 61205	)	);
                        }
                        // An optional join modifier is consumed only and leaves w unchanged.
                        if ((GetWayNode().Data == 1))
                            ParseJoinModifier();
                        break;

                    case 1 :
                        w = new SQLJoinKindInner(	SQLContext	)	;
                        break;

                    default :
                        throw new System.Exception(	StringResolver.Decode(	"", 61205	)	);
                }

                // Steps over the token that comes before the joined source.
                Get();
                ParseFromSourceItem	( out	s	)	;

                // When more joins follow at once, the source just parsed becomes the first member
                // of a new group and the nested joins are added after it. The group then replaces
                // s, so the join kind and ON condition below attach to the whole group. For
                // example, one source followed by two nested joins gives a group of three items,
                // where the last two carry their own join kinds.
                if ((GetWayNode(	).Data == 1) )
                {
                    SQLFromGroup w3;
                    SQLFromSource w4;
                    w3 = new SQLFromGroup(	SQLContext	)	;
                    w3.Add(	s	)	;
                    s = w3;
                    ParseJoinedSource	( out	w4	)	;
                    w3.Add(	w4	)	;
                    {
                        while ((GetWayNode(	).Data == 1))
                        {
                            ParseJoinedSource	( out	w4	)	;
                            w3.Add(	w4	)	;
                        }
                    }
                }

                // Assigned only after any grouping, so it lands on the outer node. The Get steps
                // over the token before the condition, which is parsed as a full OR expression
                // into JoinOn.
                s.JoinKind = w;
                Get();
                ParseOrExpression	( out	s.JoinOn	)	;
                break;

            default :
                throw new System.Exception(	StringResolver.Decode(	"", 61205	)	);
        }
    }

    /// <summary>
    /// Always returns a new alias node. The leading keyword is optional and only sets AsKeyword,
    /// while the identifier after it is always parsed.
    /// </summary>
    public void ParseAliasClause	(out	SQLAliasObjectAlias				w)
    {
        w = new SQLAliasObjectAlias(	SQLContext	);
        if ((GetWayNode(	).Data == 1) )
        {
            Get();
            w.AsKeyword = true;
        }

        ParseIdentifierName	( out	w.Alias	)	;
    }

    /// <summary>
    /// Returns null, not an empty list, when the way node does not read 1 at the start. Otherwise
    /// the list holds at least one item and gains one more for each separator token consumed. For
    /// example, three arguments give the first item plus two loop passes, a list of three.
    /// </summary>
    public void ParseExpressionList2	( out	SQLExpressionList				w)
    {
        SQLExpressionList t = null;
        SQLExpressionItem w1 = null;

        w = t;
        int x = GetWayNode().Data;
        int y = 1;

        // x is read once before the branch; when it differs from y, w keeps the null assigned
        // above.
        if (x == y) {
            ParseExpressionItem	( out	w1	)	;
            w = new SQLExpressionList(	SQLContext	)	;
            w.Add(	w1	)	;
            while ((GetWayNode(	).Data == 1) )
            {
                Get();
                ParseExpressionItem	( out	w1	)	;
                w.Add(	w1	)	;
            }
        }
    }

    /// <summary>
    /// Consumes one token for any value from 1 to 14 and nothing for 0, so the call can succeed
    /// without advancing. Any other value throws, and the token is neither returned nor stored.
    /// </summary>
    public void ParseSetOperator	()
    {
        switch (GetWayNode(). Data )
        {
            case 1 :
                Get();
                break;

            case 2 :
                Get();
                break;

            case 3 :
                Get();
                break;

            case 4 :
                Get();
                break;

            case 5 :
                Get();
                break;
            case 6 :
                Get();
                break;

            case 7 :
                Get();
                break;

            case 8 :
                Get();
                break;

            case 9 :
                Get();
                break;
            case 10 :
                Get();
                break;

            case 11 :
                Get();
                break;

            case 12 :
                Get();
                break;

            case 13 :
                Get();
                break;
            case 14 :
                Get();
                break;

            default :
                throw new System.Exception(	StringResolver.Decode(	"", 61205	)	);

            case 0 :
                break;
        }
    }

    /// <summary>
    /// Accepts the four values 0 to 3, consuming one token for each and storing nothing.
    /// </summary>
    public void ParseJoinModifier	()
    {
        switch (GetWayNode(). Data )
        {
            case 0 :
                Get();
                break;

            case 1 :
                Get();
                break;

            case 2 :
                Get();
                break;

            case 3 :
                Get();
                break;

            default :
                throw new System.Exception(	StringResolver.Decode(	"", 61205	)	);
        }
    }

    /// <summary>
    /// Get runs before currentToken is read, so Text2 is taken only after the step has been made.
    /// </summary>
    public void ParseStringToken	( out	AstTokenString					w)
    {
        Get();
        w = new AstTokenString(	SQLContext, currentToken.Text2	)	;
    }

    /// <summary>
    /// Accepts the 33 way-node values from 0 through 32, consuming one token for each and building
    /// no node. Any other value throws.
    /// </summary>
    public void ParseKeywordToken	()
    {
        switch (GetWayNode(). Data )
        {
            case 0 :
                Get();
                break;

            case 1 :
                Get();
                break;

            case 2 :
                Get();
                break;

            case 3 :
                Get();
                break;

            case 4 :
                Get();
                break;
            case 5 :
                Get();
                break;

            case 6 :
                Get();
                break;

            case 7 :
                Get();
                break;

            case 8 :
                Get();
                break;
            case 9 :
                Get();
                break;

            case 10 :
                Get();
                break;

            case 11 :
                Get();
                break;

            case 12 :
                Get();
                break;
            case 13 :
                Get();
                break;

            case 14 :
                Get();
                break;

            case 15 :
                Get();
                break;

            case 16 :
                Get();
                break;
            case 17 :
                Get();
                break;

            case 18 :
                Get();
                break;

            case 19 :
                Get();
                break;

            case 20 :
                Get();
                break;
            case 21 :
                Get();
                break;

            case 22 :
                Get();
                break;

            case 23 :
                Get();
                break;

            case 24 :
                Get();
                break;
            case 25 :
                Get();
                break;

            case 26 :
                Get();
                break;

            case 27 :
                Get();
                break;

            case 28 :
                Get();
                break;
            case 29 :
                Get();
                break;

            case 30 :
                Get();
                break;

            case 31 :
                Get();
                break;

            case 32 :
                Get();
                break;

            default :
                throw new System.Exception(	StringResolver.Decode(	"", 61205	)	);
        }
    }

    /// <summary>
    /// Has the same shape as ParseKeywordToken but covers the 50 values from 0 through 49,
    /// consuming one token each and building nothing.
    /// </summary>
    public void ParseReservedWord	()
    {
        switch (GetWayNode(). Data )
        {
            case 0 :
                Get();
                break;

            case 1 :
                Get();
                break;

            case 2 :
                Get();
                break;

            case 3 :
                Get();
                break;

            case 4 :
                Get();
                break;
            case 5 :
                Get();
                break;

            case 6 :
                Get();
                break;

            case 7 :
                Get();
                break;

            case 8 :
                Get();
                break;
            case 9 :
                Get();
                break;

            case 10 :
                Get();
                break;

            case 11 :
                Get();
                break;

            case 12 :
                Get();
                break;
            case 13 :
                Get();
                break;

            case 14 :
                Get();
                break;

            case 15 :
                Get();
                break;

            case 16 :
                Get();
                break;
            case 17 :
                Get();
                break;

            case 18 :
                Get();
                break;

            case 19 :
                Get();
                break;

            case 20 :
                Get();
                break;
            case 21 :
                Get();
                break;

            case 22 :
                Get();
                break;

            case 23 :
                Get();
                break;

            case 24 :
                Get();
                break;
            case 25 :
                Get();
                break;

            case 26 :
                Get();
                break;

            case 27 :
                Get();
                break;

            case 28 :
                Get();
                break;
            case 29 :
                Get();
                break;

            case 30 :
                Get();
                break;

            case 31 :
                Get();
                break;

            case 32 :
                Get();
                break;

            case 33 :
                Get();
                break;

            case 34 :
                Get();
                break;

            case 35 :
                Get();
                break;

            case 36 :
                Get();
                break;

            case 37 :
                Get();
                break;

            case 38 :
                Get();
                break;

            case 39 :
                Get();
                break;

            case 40 :
                Get();
                break;

            case 41 :
                Get();
                break;

            case 42 :
                Get();
                break;

            case 43 :
                Get();
                break;

            case 44 :
                Get();
                break;

            case 45 :
                Get();
                break;

            case 46 :
                Get();
                break;

            case 47 :
                Get();
                break;

            case 48 :
                Get();
                break;

            case 49 :
                Get();
                break;
            default :
                throw new System.Exception(	StringResolver.Decode(	"", 61205	)	);
        }
    }
    #region Overrides

    // Wrappers to parse expression, starting from particular rule
    public override void ParseSelectWayCalc(  WayPointList  ways  )
    { ParseSelectList(ways); }
    // Select
    public override SQLSelectStatement ParseSelect()
    { SQLSelectStatement result; ParseSelectStatement(out result); return result; }
    // SubQuery
    public override void ParseSubQueryWayCalc(  WayPointList  ways  )
    { ParseFromAndTail(ways); }
    /// <summary>
    /// Returns the node built by ParseSubSelectStatement. The wrapper adds no checks, so exceptions
    /// from the rule reach the caller unchanged.
    /// </summary>
    public override SQLSubSelectStatement ParseSubQuery()
    { SQLSubSelectStatement result; ParseSubSelectStatement(out result); return result; }

    // ObjectName
    public override void ParseObjectNameWayCalc(  WayPointList  ways  )
    { ParseQuantifiedComparison(ways); }
    /// <summary>
    /// Object names come from ParseDatabaseObject, the same rule the function and object source
    /// branches above use for their names.
    /// </summary>
    public override SQLDatabaseObject ParseObjectName()
    { SQLDatabaseObject result; ParseDatabaseObject(out result); return result; }

    // Expression
    public override void ParseExpressionWayCalc(  WayPointList  ways  )
    { ParseTerm(ways); }
    /// <summary>
    /// Parses a single expression item, not a list; ParseExpressionList2 is the rule that repeats
    /// this across separators.
    /// </summary>
    public override SQLExpressionItem ParseExpression()
    { SQLExpressionItem result; ParseExpressionItem(out result); return result; }

    // SelectItem
    public override void ParseSelectItemWayCalc(  WayPointList  ways  )
    { ParseIsNullPredicate(ways); }
    /// <summary>
    /// Delegates to ParseSelectItem17 and returns whatever node that rule assigns.
    /// </summary>
    public override SQLSelectItem ParseSelectItem()
    { SQLSelectItem result; ParseSelectItem17(out result); return result; }

    // LogicalExpression
    public override void ParseLogicalExpressionWayCalc(  WayPointList  ways  )
    { ParseUnaryPrefix(ways); }
    /// <summary>
    /// Logical expressions start at ParseOrExpression, the same rule that reads join ON conditions
    /// above.
    /// </summary>
    public override SQLExpressionItem ParseLogicalExpression()
    { SQLExpressionItem result; ParseOrExpression(out result); return result; }

    // FromSource
    public override void ParseFromSourceWayCalc(  WayPointList  ways  )
    { ParseNotFactor(ways); }
    /// <summary>
    /// Exposes ParseFromSourceItem alone, so the caller gets one source without the joined sources
    /// that ParseFromGroupItems would collect.
    /// </summary>
    public override SQLFromSource ParseFromSource()
    { SQLFromSource result; ParseFromSourceItem(out result); return result; }

    // Identifier
    public override void ParseIdentifierWayCalc(  WayPointList  ways  )
    { ParseListItem(ways); }
    /// <summary>
    /// Identifiers are read by ParseIdentifierName, the same rule the alias clause uses for its
    /// name.
    /// </summary>
    public override AstTokenIdentifier ParseIdentifier()
    { AstTokenIdentifier result; ParseIdentifierName(out result); return result; }

    #endregion
}
