/*
 * Recursive-descent routines that build the SQL syntax tree for FROM-clause joins and for boolean,
 * comparison and arithmetic expressions. Each routine reads the alternative to take from
 * GetWayNode().Data, consumes tokens with Get(), and returns its node through an out parameter,
 * often parsing straight into a field of a node it has just created. The routines call each other
 * in precedence order: ParseAndExpression builds on ParseNotExpression and ParsePredicate, and
 * ParseAdditiveExpression builds on ParseMultiplicativeExpression, ParseUnaryExpression and
 * ParsePrimaryExpression. Every node shares SQLContext, and an alternative value that no case
 * handles throws an Exception built from a resource string.
 */
using System;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class SqlQueryParser2 : BaseParser
{
/// <summary>
/// Parses one joined source. Alternative 0 is a plain source with a null JoinKind. Alternative 1
/// consumes two tokens and makes a cross join. Alternative 2 reads an explicit or implied join
/// kind, a source or nested group, and an ON-style condition.
/// </summary>
public
void ParseJoinedFromSource(out SQLFromSource  a)
{
int pp_alt;
pp_alt = GetWayNode().Data;
switch (pp_alt)
{
case 0:
{
Get();
ParseFromSource(out a);
a.JoinKind = null;
return;
}
case 1:
{
Get();
Get();
ParseFromSource(out a);
a.JoinKind = new SQLJoinKindCross(SQLContext);
return;
}
case 2:
{
SQLJoinKind bc;
bc = null;
switch (GetWayNode().Data)
{
case 0:
{
switch (GetWayNode().Data)
{
case 0:
{
Get();
bc = new SQLJoinKindInner(SQLContext);
break;
}
case 1:
{
switch (GetWayNode().Data)
{
case 0:
{
Get();
bc = new SQLJoinKindLeft(SQLContext);
break;
}
case 1:
{
Get();
bc = new SQLJoinKindRight(SQLContext);
break;
}
case 2:
{
Get();
bc = new SQLJoinKindFull(SQLContext);
break;
}
default:
{
throw new Exception(ResourceStrings.GetInternedString("", 63448));
}}

// The cast works only because Left, Right and Full are the only kinds that reach this point, and
// it requires them to be SQLJoinKindOuter.
if (GetWayNode().Data == 1)
{
Get();
((SQLJoinKindOuter)bc).Outer = true;
}
break;
}
default:
{
throw new Exception(ResourceStrings.GetInternedString("", 63448));
}}

break;
}
// No kind keyword is consumed here, so the join defaults to inner.
case 1:
{
bc = new SQLJoinKindInner(SQLContext);
break;
}
default:
{
throw new Exception(ResourceStrings.GetInternedString("", 63448));
}}

// Consumes the join token itself before the joined source is parsed.
Get();
ParseFromSource(out a);
// When further joined sources follow, the first source is wrapped in a SQLFromGroup and each
// nested join is parsed recursively into it, so the join kind and condition below attach to the
// whole group.
if (GetWayNode().Data == 1)
{
SQLFromGroup cc;
cc = new SQLFromGroup(SQLContext);
cc.Add(a);
a = cc;
do
{
SQLFromSource dc;
ParseJoinedFromSource(out dc);
cc.Add(dc);
}
while (GetWayNode().Data == 1);
}

// JoinKind is assigned only after any grouping, so it lands on the group rather than on its first
// member.
a.JoinKind = bc;
// Consumes the token that comes before the join condition, which then goes straight into a.JoinOn.
Get();
ParseOrExpression(out a.JoinOn);
return;
}
default:
{
throw new Exception(ResourceStrings.GetInternedString("", 63448));
}}
}

/// <summary>
/// An optional leading keyword only sets AsKeyword; the identifier is always required.
/// </summary>
public
void ParseAlias(out SQLAliasObjectAlias  a)
{
int pp_alt;
a = new SQLAliasObjectAlias(SQLContext);
pp_alt = GetWayNode().Data;
if (pp_alt == 1)
{
Get();
a.AsKeyword = true;
}

ParseIdentifier(out a.Alias);
}

/// <summary>
/// Returns null when the list is absent, which differs from ParseSetItems. Otherwise it reads one
/// item and then one more item after each separator token.
/// </summary>
public
void ParseExpressionList(out SQLExpressionList  a)
{
a = null;
int pp_alt;
pp_alt = GetWayNode().Data;
if (pp_alt != 1)
{
return;
}

SQLExpressionItem c;
ParseExpressionItem(out c);
a = new SQLExpressionList(SQLContext);
a.Add(c);
while (GetWayNode().Data == 1)
{
Get();
ParseExpressionItem(out c);
a.Add(c);
}
}

/// <summary>
/// Each of the four alternatives consumes exactly one token, and the result wraps that token's
/// text, CurrentToken.val.
/// </summary>
public
void ParseNameToken(out AstTokenString  a)
{
int pp_alt;
pp_alt = GetWayNode().Data;
switch (pp_alt)
{
case 0:
{
Get();
break;
}
case 1:
{
Get();
break;
}
case 2:
{
Get();
break;
}
case 3:
{
Get();
break;
}
default:
{
throw new Exception(ResourceStrings.GetInternedString("", 63448));
}}

a = new AstTokenString(SQLContext, CurrentToken.val);
}

/// <summary>
/// Unlike ParseExpressionList, this requires at least one item and never returns null.
/// </summary>
public
void ParseSetItems(out SQLExpressionList  a)
{
a = new SQLExpressionList(SQLContext);
SQLExpressionItem c;
ParseExpressionItem(out c);
a.Add(c);
while (GetWayNode().Data == 1)
{
Get();
ParseExpressionItem(out c);
a.Add(c);
}
}

/// <summary>
/// The SQLExpressionAnd is created only when a second operand appears, so a single operand comes
/// back unwrapped. For "x AND y AND z" the result is one And node with three children, not a nested
/// chain.
/// </summary>
public
void ParseAndExpression(out SQLExpressionItem  a)
{
SQLExpressionAnd bc = null;
ParseNotExpression(out a);
while (GetWayNode().Data == 1)
{
Get();
if (bc == null)
{
bc = new SQLExpressionAnd(SQLContext);
bc.Add(a);
}

ParseNotExpression(out a);
bc.Add(a);
}

if (bc != null)
{
a = bc;
}
}

/// <summary>
/// Recursion permits stacked NOT prefixes, and each one adds its own SQLExpressionNot wrapper.
/// </summary>
public
void ParseNotExpression(out SQLExpressionItem  a)
{
int pp_alt;
pp_alt = GetWayNode().Data;
switch (pp_alt)
{
case 0:
{
Get();
ParseNotExpression(out a);
a = new SQLExpressionNot(SQLContext, a);
return;
}
case 1:
{
ParsePredicate(out a);
return;
}
default:
{
throw new Exception(ResourceStrings.GetInternedString("", 63448));
}}
}

/// <summary>
/// Alternative 0 is a bracketed OR expression, 1 is an operand followed by a predicate form, 2 is
/// EXISTS over a subquery, and 3 is OVERLAPS.
/// </summary>
public
void ParsePredicate(out SQLExpressionItem  a)
{
int pp_alt;
pp_alt = GetWayNode().Data;
switch (pp_alt)
{
case 0:
{
Get();
ParseOrExpression(out a);
Get();
a = new SQLExpressionBrackets(SQLContext, a);
return;
}
case 1:
{
SQLExpressionLikeTemplate bc;
SQLExpressionBetween cc;
SQLExpressionIn dc;
pp_alt = GetWayNode().Data;
switch (pp_alt)
{
case 0:
{
// The left operand may be left null here, and the predicate forms below are then built with a null
// left side.
a = null;
break;
}
case 1:
{
ParseExpressionItem(out a);
break;
}
default:
{
throw new Exception(ResourceStrings.GetInternedString("", 63448));
}}

bool ec;
ec = false;
pp_alt = GetWayNode().Data;
switch (pp_alt)
{
// Consumes a keyword, then one of two keyword tokens, and builds a binary node whose right side is
// a keyword constant. The constant's text comes from the resource table, not from the token.
case 0:
{
Get();
SQLOperator fc;
fc = new SQLOperator(SQLContext, ResourceStrings.GetInternedString("", 63182));
SQLExpressionConstant gc;
gc = new SQLExpressionConstant(SQLContext);
pp_alt = GetWayNode().Data;
switch (pp_alt)
{
case 0:
{
Get();
gc.AddKeyword(ResourceStrings.GetInternedString("", 61645), false, 2);
break;
}
case 1:
{
Get();
gc.AddKeyword(ResourceStrings.GetInternedString("", 58449), false, 2);
break;
}
default:
{
throw new Exception(ResourceStrings.GetInternedString("", 63448));
}}

a = new SQLExpressionOperatorBinary(SQLContext, a, fc, gc);
return;
}
case 1:
{
SQLOperator fc;
ParseComparisonOperator(out fc);
// The binary node is created with only its left side and operator, and RExpression is then parsed
// directly into its field.
a = new SQLExpressionOperatorBinary(SQLContext, a, fc);
pp_alt = GetWayNode().Data;
switch (pp_alt)
{
case 0:
{
ParseExpressionItem(out ((SQLExpressionOperatorBinary)a).RExpression);
return;
}
case 1:
{
ParseCompareWithSet(out ((SQLExpressionOperatorBinary)a).RExpression);
return;
}
default:
{
throw new Exception(ResourceStrings.GetInternedString("", 63448));
}}
}
// Consumes the first keyword, an optional NOT (which sets HaveNot), and the closing keyword.
case 2:
{
Get();
pp_alt = GetWayNode().Data;
if (pp_alt == 1)
{
Get();
ec = true;
}

Get();
a = new SQLExpressionIsNull(SQLContext, a);
((SQLExpressionIs)a).HaveNot = ec;
return;
}
case 3:
{
bc = new SQLExpressionLikeTemplate(SQLContext, a);
a = bc;
pp_alt = GetWayNode().Data;
if (pp_alt == 1)
{
Get();
bc.HaveNot = true;
}

Get();
// The operator text is fixed from the resource table, whatever the consumed token was. An ESCAPE
// expression is parsed only when alternative 1 follows.
bc.LikeOperator = ResourceStrings.GetInternedString("", 61178);
ParseExpressionItem(out bc.Like);
pp_alt = GetWayNode().Data;
if (pp_alt == 1)
{
Get();
ParseExpressionItem(out bc.Escape);
}
return;
}
case 4:
{
cc = new SQLExpressionBetween(SQLContext, a);
cc.LExpression = a;
a = cc;
pp_alt = GetWayNode().Data;
if (pp_alt == 1)
{
Get();
cc.HaveNot = true;
}

// The first Get consumes the keyword before Min, and the second consumes the separator between Min
// and Max.
Get();
ParseExpressionItem(out cc.Min);
Get();
ParseExpressionItem(out cc.Max);
return;
}
case 5:
{
pp_alt = GetWayNode().Data;
if (pp_alt == 1)
{
Get();
ec = true;
}

// These two Gets consume the keyword and the opening bracket, and the matching closing token is
// consumed at the end of this case.
Get();
Get();
dc = null;
pp_alt = GetWayNode().Data;
switch (pp_alt)
{
case 0:
{
dc = new SQLExpressionInSubQuery(SQLContext, a);
ParseSubSelectStatement(out ((SQLExpressionInSubQuery)dc).SubQuery);
break;
}
case 1:
{
dc = new SQLExpressionInSet(SQLContext, a);
{
SQLExpressionList ic;
ParseSetItems(out ic);
((SQLExpressionInSet)dc).SetItems = ic;
}
break;
}
default:
{
throw new Exception(ResourceStrings.GetInternedString("", 63448));
}}

// HaveNot is set only after the switch because the concrete node type is not known until then.
dc.HaveNot = ec;
a = dc;
Get();
return;
}
default:
{
throw new Exception(ResourceStrings.GetInternedString("", 63448));
}}
}
case 2:
{
Get();
Get();
a = new SQLExpressionExists(SQLContext);
ParseSubSelectStatement(out ((SQLExpressionExists)a).SubQuery);
Get();
return;
}
case 3:
{
ParseOverlaps(out a);
return;
}
default:
{
throw new Exception(ResourceStrings.GetInternedString("", 63448));
}}
}

public
void ParseComparisonOperator(out SQLOperator  a)
{
int pp_alt;
pp_alt = GetWayNode().Data;
switch (pp_alt)
{
case 0:
{
Get();
break;
}
case 1:
{
Get();
break;
}
case 2:
{
Get();
break;
}
case 3:
{
Get();
break;
}
case 4:
{
Get();
break;
}
case 5:
{
Get();
break;
}
case 6:
{
Get();
break;
}
default:
{
throw new Exception(ResourceStrings.GetInternedString("", 63448));
}}

a = new SQLOperator(SQLContext, CurrentToken.val);
}

/// <summary>
/// Reads the quantifier and a bracketed subquery. CompareType is set through
/// SQLExpressionCompWithSet, which the SQLExpressionCompWithSubQuery node must derive from for the
/// cast to hold.
/// </summary>
public
void ParseCompareWithSet(out SQLExpressionItem  a)
{
int pp_alt;
SQLCompareWithSet bc;
pp_alt = GetWayNode().Data;
switch (pp_alt)
{
case 0:
{
Get();
bc = SQLCompareWithSet.All;
break;
}
case 1:
{
Get();
bc = SQLCompareWithSet.Some;
break;
}
case 2:
{
Get();
bc = SQLCompareWithSet.Any;
break;
}
default:
{
throw new Exception(ResourceStrings.GetInternedString("", 63448));
}}

Get();
a = new SQLExpressionCompWithSubQuery(SQLContext);
ParseSubSelectStatement(out ((SQLExpressionCompWithSubQuery)a).SubQuery);
Get();
((SQLExpressionCompWithSet)a).CompareType = bc;
}

/// <summary>
/// Consumes a fixed token sequence: opening token, begin, separator, end, three tokens between the
/// two periods, begin, separator, end, and a closing token.
/// </summary>
public
void ParseOverlaps(out SQLExpressionItem  a)
{
SQLExpressionOverlaps bc;
bc = new SQLExpressionOverlaps(SQLContext);
a = bc;
Get();
SQLExpressionItem cc;
ParseExpressionItem(out cc);
bc.LeftBegin = cc;
Get();
ParseExpressionItem(out bc.LeftEnd);
Get();
Get();
Get();
ParseExpressionItem(out bc.RightBegin);
Get();
ParseExpressionItem(out bc.RightEnd);
Get();
}

/// <summary>
/// Left-associative: each loop wraps the current result as the left side. For "a - b + c" it gives
/// ((a - b) + c). The operator text is the token just consumed by Get.
/// </summary>
public
void ParseAdditiveExpression(out SQLExpressionItem  a)
{
ParseMultiplicativeExpression(out a);
while (GetWayNode().Data == 1)
{
int pp_alt;
pp_alt = GetWayNode().Data;
switch (pp_alt)
{
case 0:
{
Get();
break;
}
case 1:
{
Get();
break;
}
case 2:
{
Get();
break;
}
default:
{
throw new Exception(ResourceStrings.GetInternedString("", 63448));
}}

SQLOperator bc;
bc = new SQLOperator(SQLContext, CurrentToken.val);
a = new SQLExpressionOperatorBinary(SQLContext, a, bc);
ParseMultiplicativeExpression(out ((SQLExpressionOperatorBinary)a).RExpression);
}
}

/// <summary>
/// The same left-associative scheme, with unary operands, so these operators bind tighter than the
/// additive ones.
/// </summary>
public
void ParseMultiplicativeExpression(out SQLExpressionItem  a)
{
ParseUnaryExpression(out a);
while (GetWayNode().Data == 1)
{
int pp_alt;
pp_alt = GetWayNode().Data;
switch (pp_alt)
{
case 0:
{
Get();
break;
}
case 1:
{
Get();
break;
}
case 2:
{
Get();
break;
}
default:
{
throw new Exception(ResourceStrings.GetInternedString("", 63448));
}}

SQLOperator bc;
bc = new SQLOperator(SQLContext, CurrentToken.val);
a = new SQLExpressionOperatorBinary(SQLContext, a, bc);
ParseUnaryExpression(out ((SQLExpressionOperatorBinary)a).RExpression);
}
}

public
void ParseUnaryExpression(out SQLExpressionItem  a)
{
int pp_alt;
pp_alt = GetWayNode().Data;
switch (pp_alt)
{
case 0:
{
pp_alt = GetWayNode().Data;
switch (pp_alt)
{
case 0:
{
Get();
break;
}
case 1:
{
Get();
break;
}
case 2:
{
Get();
break;
}
default:
{
throw new Exception(ResourceStrings.GetInternedString("", 63448));
}}

// The node is created from the prefix token's text, and its operand is parsed recursively, so
// chained prefixes nest.
a = new SQLExpressionOperatorPrefix(SQLContext, CurrentToken.val);
ParseUnaryExpression(out ((SQLExpressionExpressionItem)a).LExpression);
return;
}
case 1:
{
ParsePrimaryExpression(out a);
return;
}
default:
{
throw new Exception(ResourceStrings.GetInternedString("", 63448));
}}
}

public
void ParsePrimaryExpression(out SQLExpressionItem  a)
{
int pp_alt;
pp_alt = GetWayNode().Data;
switch (pp_alt)
{
case 0:
{
Get();
ParseExpressionItem(out a);
Get();
a = new SQLExpressionBrackets(SQLContext, a);
return;
}
case 1:
{
ParseConstantExpression(out a);
return;
}
case 2:
{
a = new SQLExpressionColumn(SQLContext);
ParseObjectColumn(out ((SQLExpressionColumn)a).Column);
return;
}
case 3:
{
ParseFunctionOrAggregate(out a);
return;
}
case 4:
{
a = new SQLExpressionSelect(SQLContext);
Get();
ParseSubSelectStatement(out ((SQLExpressionSelect)a).SubQuery);
Get();
return;
}
case 5:
{
ParseCaseFunction(out a);
return;
}
case 6:
{
ParseCastExpression(out a);
return;
}
case 7:
{
ParseListExpression(out a);
return;
}
case 8:
{
ParseSubStringFunction(out a);
return;
}
case 9:
{
ParseArithmeticTerm(out a);
return;
}
case 10:
{
ParseUnaryOperation(out a);
return;
}
case 11:
{
ParseOptionalQuantifiedOperand(out a);
return;
}
case 12:
{
ParseUnaryOperand(out a);
return;
}
case 13:
{
Get();
a = new SQLExpressionParameter(SQLContext);
((SQLExpressionParameter)a).Symbol = new AstTokenSymbol(SQLContext, ResourceStrings.GetInternedString("", 60781));
// The Name is the token text after its first character and is set only when the token is longer
// than one character. A five-character token yields a four-character name, while a bare
// one-character token leaves Name unset.
if (CurrentToken.val.Length > 1)
{
((SQLExpressionParameter)a).Name = new AstToken(SQLContext, CurrentToken.val.Substring(1));
}
return;
}
case 14:
{
Get();
a = new SQLExpressionParameter(SQLContext);
((SQLExpressionParameter)a).Symbol = new AstTokenSymbol(SQLContext, ResourceStrings.GetInternedString("", 60945));
if (CurrentToken.val.Length > 1)
{
((SQLExpressionParameter)a).Name = new AstToken(SQLContext, CurrentToken.val.Substring(1));
}
return;
}
case 15:
{
Get();
a = new SQLExpressionParameter(SQLContext);
((SQLExpressionParameter)a).Symbol = new AstTokenSymbol(SQLContext, ResourceStrings.GetInternedString("", 60750));
if (CurrentToken.val.Length > 1)
{
((SQLExpressionParameter)a).Name = new AstToken(SQLContext, CurrentToken.val.Substring(1));
}
return;
}
default:
{
throw new Exception(ResourceStrings.GetInternedString("", 63448));
}}
}

}
}
