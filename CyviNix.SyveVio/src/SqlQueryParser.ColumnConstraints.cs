/*
 * Recursive-descent routines turn a token stream into AST nodes for column and type
 * specifications, transaction keywords and related options. Each routine reads GetWayNode().Data
 * to pick a branch and consumes tokens with Get(). It then either returns a keyword, qualified
 * name or type through an out parameter, or appends fixed keyword, symbol, space and number
 * entries to a caller-supplied AstNodeWithList. An unexpected branch value throws
 * System.Exception. Routines call one another for nested parts, so the single list created in
 * ParseTypeSpecification collects the whole flattened specification in reading order.
 */
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{
internal partial class SqlQueryParser:CyviNix.SyveVio.BaseParser {
/// <summary>
/// Branch 1 consumes one token and returns an ABORT keyword; branch 0 delegates to
/// ParseKeywordChoice2, which picks among five other keywords.
/// </summary>
public void ParseOptionalKeyword( out CyviNix.SyveVio.AstTokenKeyword a){int e =GetWayNode().Data;switch(e){case 0:{ParseKeywordChoice2( out a);return;}case 1:{Get();a=new CyviNix.SyveVio.AstTokenKeyword(SQLContext,"ABORT");return;}default:{throw (new System.Exception("Invalid parser state! You should never see this exception..."));}}}
/// <summary>
/// The keyword text comes from the branch taken, not from the consumed token, so TRAN and
/// TRANSACTION stay distinct in the result.
/// </summary>
public void ParseKeywordPair( out CyviNix.SyveVio.AstTokenKeyword a){int e =GetWayNode().Data;switch(e){case 0:{Get();a=new CyviNix.SyveVio.AstTokenKeyword(SQLContext,"TRAN");return;}case 1:{Get();a=new CyviNix.SyveVio.AstTokenKeyword(SQLContext,"TRANSACTION");return;}default:{throw (new System.Exception("Invalid parser state! You should never see this exception..."));}}}
public void ParseKeywordChoice2( out CyviNix.SyveVio.AstTokenKeyword a){int e =GetWayNode().Data;switch(e){case 0:{Get();a=new CyviNix.SyveVio.AstTokenKeyword(SQLContext,"END");return;}case 1:{Get();a=new CyviNix.SyveVio.AstTokenKeyword(SQLContext,"COMMIT");return;}case 2:{Get();a=new CyviNix.SyveVio.AstTokenKeyword(SQLContext,"WORK");return;}case 3:{Get();a=new CyviNix.SyveVio.AstTokenKeyword(SQLContext,"BEGIN");return;}case 4:{Get();a=new CyviNix.SyveVio.AstTokenKeyword(SQLContext,"START");return;}default:{throw (new System.Exception("Invalid parser state! You should never see this exception..."));}}}
/// <summary>
/// Every type reached here becomes a user type; the cast is needed because a is typed as the base
/// SQLType, and the name is written straight into the new instance's TypeName field.
/// </summary>
public void ParseDataType( out CyviNix.SyveVio.SQLType a){a=new CyviNix.SyveVio.SQLTypeUser(SQLContext);ParseQualifiedName6( out ((CyviNix.SyveVio.SQLTypeUser)a).TypeName);}
public void ParseQualifiedName6( out CyviNix.SyveVio.SQLQualifiedName a){a=new CyviNix.SyveVio.SQLQualifiedName(SQLContext);CyviNix.SyveVio.AstTokenIdentifier e;
// Each pass reads one identifier and consumes the token after it, prepending the identifier; for
// a.b.c the list grows [a], then [b,a], and the final identifier read after the loop gives
// [c,b,a], so the last part read always ends up first.
while (GetWayNode().Data==1){ReadIdentifier( out e);Get();a.Insert(0,e);}
ReadIdentifier( out e);a.Insert(0,e);}
/// <summary>
/// Branch 0 gives a user-named type; branch 1 builds a standard type whose tokens are collected
/// into a fresh list.
/// </summary>
public void ParseTypeSpecification( out CyviNix.SyveVio.SQLType a){int e =GetWayNode().Data;if (e==0){ParseDataType( out a);return;}if (e!=1){throw (new System.Exception("Invalid parser state! You should never see this exception..."));}
// Tokens is assigned before the sub-parser runs, so the list filled below is the one the returned
// type holds.
CyviNix.SyveVio.SQLTypeStandard z=new CyviNix.SyveVio.SQLTypeStandard(SQLContext);CyviNix.SyveVio.AstNodeWithList y=new CyviNix.SyveVio.AstNodeWithList(SQLContext);z.Tokens=y;a=z;
switch (GetWayNode().Data) {
case 0:{ParseColumnConstraints(y);return;}case 1:{ParseDefaultClause(y);return;}case 2:{ParseParenthesizedClause(y);return;}default:{throw (new System.Exception("Invalid parser state! You should never see this exception..."));}}}
/// <summary>
/// Only the identity (0) and alter (1) branches break out of the switch to reach the optional
/// INHERITS reference at the end; the other branches return and never offer it.
/// </summary>
public void ParseColumnConstraints( CyviNix.SyveVio.AstNodeWithList a){int e =GetWayNode().Data;switch(e){
// After an identity clause, a decision value of 1 consumes two tokens and appends ALTER EXCLUDING
// and a qualified name, each part preceded by a space entry.
case 0:{ParseIdentityClause(a);if (GetWayNode().Data==1){Get();Get();a.AddSpace(2);a.AddKeyword("ALTER",false,2);a.AddSpace(2);a.AddKeyword("EXCLUDING",false,2);a.AddSpace(2);ParseQualifiedNameItem(a);}break;}
case 1:{ParseAlterClause(a);break;}case 2:{ParseConstraintClause(a);return;}case 3:{ParseDefaultOrNull(a);return;}case 4:{ParseCollateClause(a);return;}case 5:{ParseNumericOptions(a);return;}case 6:{ParseOnClause(a);return;}default:{throw (new System.Exception("Invalid parser state! You should never see this exception..."));}}
if (GetWayNode().Data==1){a.AddSpace(2);ParseTableReference(a);}}
/// <summary>
/// The keyword text is looked up in ResourceStrings rather than written inline; a column list
/// follows it.
/// </summary>
public void ParseDefaultClause( CyviNix.SyveVio.AstNodeWithList a){Get();a.AddKeyword(ResourceStrings.GetInternedString("",61511),false,2);ParseColumnList(a);}
/// <summary>
/// Two tokens are consumed but only the single keyword REFRESH is recorded, followed by a
/// parenthesized name item whose closing token is consumed before its symbol is added.
/// </summary>
public void ParseParenthesizedClause( CyviNix.SyveVio.AstNodeWithList a){Get();Get();a.AddKeyword("REFRESH",false,2);
a.AddSymbol("(",false,2);ParseQualifiedNameItem2(a);Get();a.AddSymbol(")",false,2);
if (GetWayNode().Data==1){a.AddSpace(2);ParseDefaultClause2(a);}}
/// <summary>
/// Branches 0 and 1 make the parenthesized number optional, branches 2 to 5 always require it, and
/// branch 6 hands off to ParseIndexClause.
/// </summary>
public void ParseIdentityClause( CyviNix.SyveVio.AstNodeWithList a){int e =GetWayNode().Data;switch(e){
case 0:{Get();a.AddKeyword("ALTER",false,2);if (GetWayNode().Data==1){Get();a.AddSymbol("(",false,2);ParseNumberValue(a);Get();a.AddSymbol(")",false,2);}return;}
case 1:{Get();a.AddKeyword("CHECK",false,2);if (GetWayNode().Data==1){Get();a.AddSymbol("(",false,2);ParseNumberValue(a);Get();a.AddSymbol(")",false,2);}return;}
// Two tokens are consumed for the two keywords, then a third for the opening parenthesis.
case 2:{Get();Get();a.AddKeyword("ALTER",false,2);a.AddSpace(2);a.AddKeyword("COLUMN",false,2);Get();a.AddSymbol("(",false,2);ParseNumberValue(a);Get();a.AddSymbol(")",false,2);return;}
case 3:{Get();Get();a.AddKeyword("CHECK",false,2);a.AddSpace(2);a.AddKeyword("COLUMN",false,2);Get();a.AddSymbol("(",false,2);ParseNumberValue(a);Get();a.AddSymbol(")",false,2);return;}
case 4:{Get();a.AddKeyword("CHECKIDENT",false,2);Get();a.AddSymbol("(",false,2);ParseNumberValue(a);Get();a.AddSymbol(")",false,2);return;}
case 5:{Get();a.AddKeyword("ANALYZE",false,2);Get();a.AddSymbol("(",false,2);ParseNumberValue(a);Get();a.AddSymbol(")",false,2);return;}
case 6:{ParseIndexClause(a);return;}default:{throw (new System.Exception("Invalid parser state! You should never see this exception..."));}}}
public void ParseQualifiedNameItem( CyviNix.SyveVio.AstNodeWithList a){CyviNix.SyveVio.SQLQualifiedName e;ParseQualifiedName6( out e);a.Add(e);}
/// <summary>
/// The qualified name is added as one node rather than as separate tokens.
/// </summary>
public void ParseTableReference( CyviNix.SyveVio.AstNodeWithList a){Get();a.AddKeyword("INHERITS",false,2);a.AddSpace(2);CyviNix.SyveVio.SQLQualifiedName e;ParseQualifiedName6( out e);a.Add(e);}
/// <summary>
/// Follows the same shape as ParseIdentityClause with WITH and WITHOUT prefixes: each branch calls
/// Get once per keyword it emits, and only branches 0 to 2 make the parenthesized number optional.
/// </summary>
public void ParseAlterClause( CyviNix.SyveVio.AstNodeWithList a){int e =GetWayNode().Data;switch(e){
case 0:{Get();Get();a.AddKeyword("WITH",false,2);a.AddSpace(2);a.AddKeyword("ALTER",false,2);if (GetWayNode().Data==1){Get();a.AddSymbol("(",false,2);ParseNumberValue(a);Get();a.AddSymbol(")",false,2);}return;}
case 1:{Get();Get();a.AddKeyword("WITH",false,2);a.AddSpace(2);a.AddKeyword("CHECK",false,2);if (GetWayNode().Data==1){Get();a.AddSymbol("(",false,2);ParseNumberValue(a);Get();a.AddSymbol(")",false,2);}return;}
case 2:{Get();a.AddKeyword("WITHOUT",false,2);if (GetWayNode().Data==1){Get();a.AddSymbol("(",false,2);ParseNumberValue(a);Get();a.AddSymbol(")",false,2);}return;}
case 3:{Get();Get();Get();a.AddKeyword("WITH",false,2);a.AddSpace(2);a.AddKeyword("ALTER",false,2);a.AddSpace(2);a.AddKeyword("COLUMN",false,2);Get();a.AddSymbol("(",false,2);ParseNumberValue(a);Get();a.AddSymbol(")",false,2);return;}
case 4:{Get();Get();Get();a.AddKeyword("WITH",false,2);a.AddSpace(2);a.AddKeyword("CHECK",false,2);a.AddSpace(2);a.AddKeyword("COLUMN",false,2);Get();a.AddSymbol("(",false,2);ParseNumberValue(a);Get();a.AddSymbol(")",false,2);return;}
case 5:{Get();Get();a.AddKeyword("WITHOUT",false,2);a.AddSpace(2);a.AddKeyword("COLUMN",false,2);Get();a.AddSymbol("(",false,2);ParseNumberValue(a);Get();a.AddSymbol(")",false,2);return;}
case 6:{ParseCreateStatement(a);return;}default:{throw (new System.Exception("Invalid parser state! You should never see this exception..."));}}}
/// <summary>
/// Branch 0 consumes three tokens for SET DESCRIPTION TO; either branch may then take a
/// parenthesized numeric list.
/// </summary>
public void ParseConstraintClause( CyviNix.SyveVio.AstNodeWithList a){int e =GetWayNode().Data;switch(e){
case 0:{Get();Get();Get();a.AddKeyword("SET",false,2);a.AddSpace(2);a.AddKeyword("DESCRIPTION",false,2);a.AddSpace(2);a.AddKeyword("TO",false,2);if (GetWayNode().Data==1){Get();a.AddSymbol("(",false,2);ParseNumericList(a);Get();a.AddSymbol(")",false,2);}return;}
case 1:{Get();a.AddKeyword("RESET",false,2);if (GetWayNode().Data==1){Get();a.AddSymbol("(",false,2);ParseNumericList(a);Get();a.AddSymbol(")",false,2);}return;}
default:{throw (new System.Exception("Invalid parser state! You should never see this exception..."));}}}
public void ParseDefaultOrNull( CyviNix.SyveVio.AstNodeWithList a){int e =GetWayNode().Data;switch(e){case 0:{ParseTypeWithLength(a);return;}case 1:{ParseCharacterType(a);return;}default:{throw (new System.Exception("Invalid parser state! You should never see this exception..."));}}}
public void ParseCollateClause( CyviNix.SyveVio.AstNodeWithList a){Get();a.AddKeyword("OWNER",false,2);}
/// <summary>
/// Branch 0 returns at once, so only DEFAULT and TO can be followed by the optional parenthesized
/// number and the trailing temporal option.
/// </summary>
public void ParseNumericOptions( CyviNix.SyveVio.AstNodeWithList a){int e =GetWayNode().Data;switch(e){
case 0:{Get();a.AddKeyword(ResourceStrings.GetInternedString("",62798),false,2);return;}
case 1:{Get();a.AddKeyword("DEFAULT",false,2);break;}
case 2:{Get();a.AddKeyword("TO",false,2);break;}
default:{throw (new System.Exception("Invalid parser state! You should never see this exception..."));}}
// Two tokens are consumed before the number is read, so CurrentToken is the second of them when
// its val is recorded; a third Get consumes the closing token.
if (GetWayNode().Data==1){Get();Get();a.AddSymbol("(",false,2);a.AddNumber(CurrentToken.val,false,2);Get();a.AddSymbol(")",false,2);}
if (GetWayNode().Data==1){a.AddSymbol(")",false,2);ParseTemporalOption(a);}}
public void ParseOnClause( CyviNix.SyveVio.AstNodeWithList a){Get();a.AddKeyword("DATABASE",false,2);a.AddSpace(2);ParseTableReference2(a);}
/// <summary>
/// CurrentToken is the token just consumed by Get, and its val is stored as the number; an optional
/// nullability part may follow after a space.
/// </summary>
public void ParseNumberValue( CyviNix.SyveVio.AstNodeWithList a){Get();a.AddNumber(CurrentToken.val,false,2);if (GetWayNode().Data==1){a.AddSpace(2);ParseNullability(a);}}
public void ParseIndexClause( CyviNix.SyveVio.AstNodeWithList a){int e =GetWayNode().Data;switch(e){
case 0:{Get();Get();Get();a.AddKeyword("ALTER",false,2);a.AddSpace(2);a.AddKeyword("DESCRIPTION",false,2);a.AddSpace(2);a.AddKeyword("TO",false,2);if (GetWayNode().Data==1){Get();a.AddSymbol("(",false,2);ParseNumericList(a);Get();a.AddSymbol(")",false,2);}return;}
case 1:{Get();Get();Get();a.AddKeyword("CHECK",false,2);a.AddSpace(2);a.AddKeyword("DESCRIPTION",false,2);a.AddSpace(2);a.AddKeyword("TO",false,2);if (GetWayNode().Data==1){Get();a.AddSymbol("(",false,2);ParseNumericList(a);Get();a.AddSymbol(")",false,2);}return;}
case 2:{Get();a.AddKeyword("RESET",false,2);if (GetWayNode().Data==1){Get();a.AddSymbol("(",false,2);ParseNumericList(a);Get();a.AddSymbol(")",false,2);}return;}
default:{throw (new System.Exception("Invalid parser state! You should never see this exception..."));}}}
/// <summary>
/// After the number, an optional operator and an optional nullability part are checked
/// independently, each preceded by a space, so any of the four combinations can follow.
/// </summary>
public void ParseNumericList( CyviNix.SyveVio.AstNodeWithList a){Get();a.AddNumber(CurrentToken.val,false,2);
if (GetWayNode().Data==1){a.AddSpace(2);ParseSymbolOperator(a);}
if (GetWayNode().Data==1){a.AddSpace(2);ParseNullability(a);}}
}
}
