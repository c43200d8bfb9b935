/*
 * Parses Oracle SQL query clauses and expressions into a tree of AST nodes by recursive descent.
 * At each choice point the branch is picked by the value of GetWayNode().Data: 1 enters an
 * optional part or repeats a loop, and numbered cases pick one alternative. Get() moves the parser
 * forward, and t.val is then read as the text just reached. Every method builds its node with the
 * shared SQLContext and returns it through an out parameter or fills a node passed in. Expressions
 * descend from expressionLogical through AND, NOT and term levels, and from expression through
 * add, factor, unary and term levels, so each deeper level binds tighter.
 */
using System;

namespace CyviNix.SyveVio {
internal partial class OracleParser: BaseParser
{
/// <summary>
/// The first two Get calls step over the clause's leading words before the optional column list.
/// Columns are parsed by dbColumn and added in source order.
/// </summary>
public void forUpdateClause(out OracleSQLForUpdateClause fuc){  fuc = new OracleSQLForUpdateClause(SQLContext);
	Get();
	Get();
	if(GetWayNode().Data==1 ){
Get();
SQLObjectColumn dbColOut;
dbColumn(out dbColOut);
fuc.Add(dbColOut);
	 while(GetWayNode().Data==1 ){
Get();
dbColumn(out dbColOut);
fuc.Add(dbColOut);
	 }
	}
	if(GetWayNode().Data==1 ){
switch(GetWayNode().Data) { 
	case 0:
	Get();
	fuc.WaitMode = OracleSQLForUpdateWaitMode.NoWait;
	break;
	case 1:
	Get();
	Get();
	fuc.WaitMode = OracleSQLForUpdateWaitMode.Wait;
	// int.Parse throws if the text is not an integer that fits in int, for example a value above
	// 2147483647, so a bad wait time stops the parse with an exception.
	fuc.WaitTime = int.Parse(t.val);
	break;
	default:               throw new Exception("Inadmissible value.");
}
	}
}
/// <summary>
/// Both alternatives step over two items. Only the second can carry a logical expression, which is
/// stored as sr.Constraint; otherwise Constraint keeps its default.
/// </summary>
public void subQueryRestriction(out OracleSQLSubQueryRestrictionClause sr){  sr = new OracleSQLSubQueryRestrictionClause(SQLContext);
	Get();
	switch(GetWayNode().Data) { 
	case 0:
	Get();
	Get();
	break;
	case 1:
	Get();
	Get();
	if(GetWayNode().Data==1 ){
Get();
expressionLogical(out sr.Constraint);
	}
	break;
	default:               throw new Exception("Inadmissible value.");
}
}
/// <summary>
/// Parses an optional WITH part, then the query expression that fills stmt, then an optional ORDER
/// BY. Other methods such as withClauseItem, modelReference and the IN, EXISTS and ANY/SOME/ALL
/// forms use it for nested queries.
/// </summary>
public void subSelectStatement(out SQLSubSelectStatement stmt){  stmt = new SQLSubSelectStatement(SQLContext);
	switch(GetWayNode().Data) { 
	case 0:
	break;
	case 1:
withClause(out stmt.WithClause);
	break;
	default:               throw new Exception("Inadmissible value.");
}
	queryExpression(stmt);
	if(GetWayNode().Data==1 ){
orderByClause(out stmt.OrderBy);
	}
}
/// <summary>
/// Reads the item name, steps over two items, parses the nested statement, then steps over the
/// closing item.
/// </summary>
public void withClauseItem(out SQLWithClauseItem wi){  wi = new SQLWithClauseItem(SQLContext);
	identifier(out wi.Name);
	Get();
	Get();
	subSelectStatement(out wi.SubQuery);
	Get();
}
public void identifier(out AstTokenIdentifier id){  switch(GetWayNode().Data) { 
	case 0:
	Get();
	id = new AstTokenIdentifier(SQLContext, t.val, false);
	break;
	case 1:
	Get();
	// The delimited form keeps the text without its first and last characters and is marked true.
	// For example, a six-character value "Name" in quotes becomes Name.
	id = new AstTokenIdentifier(SQLContext, t.val.Substring(1, t.val.Length - 2), true);
	break;
	case 2:
	// A keyword used as a name is taken after keywordAsIdentifier runs, so t.val holds that
	// keyword's text.
	keywordAsIdentifier();
	id = new AstTokenIdentifier(SQLContext, t.val, false);
	break;
	default:               throw new Exception("Inadmissible value.");
}
}
public void orderByItem(out SQLOrderByItem obi){  obi = new SQLOrderByItem(SQLContext);
	expression(out obi.Expression);
	// Only the second alternative assigns Sort. The first only advances, so Sort keeps the value
	// it had after construction.
	if(GetWayNode().Data==1 ){
int orderbyorder = GetWayNode().Data;
	switch(orderbyorder) { 	case 0:
	Get();
	break;
	case 1:
	Get();
	obi.Sort = SQLOrderByOrders.Desc;
	break;
	default:               throw new Exception("Inadmissible value.");
}
	}
	if(GetWayNode().Data==1 ){
Get();
	switch(GetWayNode().Data) { 
	case 0:
	Get();
	obi.NullOrdering = SQLOrderByNullOrdering.NullsFirst;
	break;
	case 1:
	Get();
	obi.NullOrdering = SQLOrderByNullOrdering.NullsLast;
	break;
	default:               throw new Exception("Inadmissible value.");
}
	}
}
public void expression(out SQLExpressionItem ei){  expressionAdd(out ei);
}
/// <summary>
/// Case 0 parses a plain query specification. Case 1 steps over an opening item, parses a nested
/// query expression into a SQLSubQueryExpressions, then steps over the closing item.
/// </summary>
public void subQueryExpression(out SQLSubQueryExpression subExpr){  subExpr = null;
	switch(GetWayNode().Data) { 
	case 0:
	querySpecification(out subExpr);
	break;
	case 1:
	Get();
	subExpr = new SQLSubQueryExpressions(SQLContext);
	queryExpression((SQLSubQueryExpressions)subExpr);
	Get();
	break;
	default:               throw new Exception("Inadmissible value.");
}
}
/// <summary>
/// The standard parts (select list, FROM, WHERE, GROUP BY, HAVING) go on the select expression. The
/// hierarchical and model parts go on its Extender, which must be an OracleSQLSubQueryExtender or
/// the cast throws. The parts are read in a fixed order: select, from, where, hierarchy, group by,
/// having, model.
/// </summary>
public void querySpecification(out SQLSubQueryExpression subExpr){  subExpr = new SQLSubQuerySelectExpression(SQLContext);
	OracleSQLSubQueryExtender se = (OracleSQLSubQueryExtender)subExpr.Extender;
	selectClause((SQLSubQuerySelectExpression)subExpr);
	if(GetWayNode().Data==1 ){
fromClause(out ((SQLSubQuerySelectExpression)subExpr).From);
	}
	if(GetWayNode().Data==1 ){
Get();
expressionLogical(out ((SQLSubQuerySelectExpression)subExpr).Where);
	}
	switch(GetWayNode().Data) { 
	case 0:
	break;
	case 1:
hierarchicalQueryClause(out se.HierarchicalQueryClause);
	break;
	default:               throw new Exception("Inadmissible value.");
}
	if(GetWayNode().Data==1 ){
groupByList(out ((SQLSubQuerySelectExpression)subExpr).GroupBy);
	}
	if(GetWayNode().Data==1 ){
Get();
expressionLogical(out ((SQLSubQuerySelectExpression)subExpr).Having);
	}
	if(GetWayNode().Data==1 ){
// ModelClause is filled in place rather than assigned, so it must already exist on the extender.
modelClause(se.ModelClause);
	}
}
public void selectClause(SQLSubQuerySelectExpression subExpr){  Get();
	switch(GetWayNode().Data) { 
	case 0:
	// A null SelectMode means no mode word was given. The other three cases each step over the
	// word and store a mode object.
	subExpr.SelectMode = null;
	break;
	case 1:
	Get();
	subExpr.SelectMode = new SQLSubQuerySelectModeAll(SQLContext);
	break;
	case 2:
	Get();
	subExpr.SelectMode = new SQLSubQuerySelectModeDistinct(SQLContext);
	break;
	case 3:
	Get();
	subExpr.SelectMode = new SQLSubQuerySelectModeUnique(SQLContext);
	break;
	default:               throw new Exception("Inadmissible value.");
}
	selectList(out subExpr.SelectItems);
}
/// <summary>
/// The table source is optional, so the clause can hold no sources.
/// </summary>
public void fromClause(out SQLFromClause fc){  fc = new SQLFromClause(SQLContext);
	Get();
	if(GetWayNode().Data==1 ){
tableSource(fc);
	}
}
/// <summary>
/// A chain of terms is collected into one flat SQLExpressionOr rather than nested pairs. For
/// example, a OR b OR c becomes one node with three items. A single term is returned unwrapped. The
/// OR node is created only when the loop first runs, and the first term is added to it then.
/// </summary>
public void expressionLogical(out SQLExpressionItem ei){  SQLExpressionOr exprOr = null;
	expressionAnd(out ei);
	 while(GetWayNode().Data==1 ){
Get();
	 if (exprOr == null) { 
 exprOr = new SQLExpressionOr(SQLContext);
	 exprOr.Add(ei);
	 }
	expressionAnd(out ei);
	 exprOr.Add(ei);
}
	 if (exprOr != null) { 
 ei = exprOr;
	 }
}
/// <summary>
/// Case 0 takes an optional start condition before the connect condition. Case 1 takes the connect
/// condition first and then a required start condition. In both, NoCycle is set only when its extra
/// item is present.
/// </summary>
public void hierarchicalQueryClause(out OracleSQLHierarchicalQueryClause h){  h = new OracleSQLHierarchicalQueryClause(SQLContext);
	int ord2_0 = GetWayNode().Data;
	switch(ord2_0) { 
	case 0:
	if(GetWayNode().Data==1 ){
Get();
Get();
expressionLogical(out h.StartWith);
	}
Get();
Get();
	int ord5_0 = GetWayNode().Data;
	switch(ord5_0) { 
	case 0:
	break;
	case 1:
	Get();
	h.NoCycle = true;
	break;
	default:               throw new Exception("Inadmissible value.");
}
	expressionLogical(out h.ConnectBy);
	break;
	case 1:
	Get();
	Get();
	switch(GetWayNode().Data) { 
	case 0:
	break;
	case 1:
	Get();
	h.NoCycle = true;
	break;
	default:               throw new Exception("Inadmissible value.");
}
	expressionLogical(out h.ConnectBy);
	Get();
	Get();
	expressionLogical(out h.StartWith);
	break;
	default:               throw new Exception("Inadmissible value.");
}
}
/// <summary>
/// Steps over two items, then reads one or more comma-separated expressions, so an empty list is
/// never produced.
/// </summary>
public void groupByList(out SQLGroupByList gbc){  gbc = new SQLGroupByList(SQLContext);
	Get();
	Get();
	SQLExpressionItem item;
expression(out item);
	gbc.Add(item);
	 while(GetWayNode().Data==1 ){
Get();
expression(out item);
	gbc.Add(item);
	 }
}
/// <summary>
/// Optional cell reference options and return-rows parts come first, then zero or more model
/// references, then the required main model.
/// </summary>
public void modelClause(OracleSQLModelClause m){  Get();
	if(GetWayNode().Data==1 ){
modelCellReferenceOptions(out m.CellReferenceOptions);
	}
	if(GetWayNode().Data==1 ){
modelReturnRowsClause(out m.ReturnRows);
	}
	OracleSQLModelReference modelRef;
	 while(GetWayNode().Data==1 ){
modelReference(out modelRef);
	m.Add(modelRef);
	 }
	modelMain(out m.MainModel);
}
/// <summary>
/// Each half records None explicitly when its words are absent (case 2). The navigation and
/// uniqueness settings therefore always hold a value after this call.
/// </summary>
public void modelCellReferenceOptions(out OracleSQLModelCellReferenceOptions mcr){  mcr = new OracleSQLModelCellReferenceOptions(SQLContext);
	int ord2_0 = GetWayNode().Data;
	switch(ord2_0) { 
	case 0:
	Get();
	Get();
	mcr.NavType = OracleNavType.Ignore;
	break;
	case 1:
	Get();
	Get();
	mcr.NavType = OracleNavType.Keep;
	break;
	case 2:
	mcr.NavType = OracleNavType.None;
	break;
	default:               throw new Exception("Inadmissible value.");
}
	switch(GetWayNode().Data) { 
	case 0:
	Get();
	Get();
	mcr.UniqueType = OracleUniqueType.Dimension;
	break;
	// The single-reference form spans three items, while the dimension form spans two.
	case 1:
	Get();
	Get();
	Get();
	mcr.UniqueType = OracleUniqueType.SingleReference;
	break;
	case 2:
	mcr.UniqueType = OracleUniqueType.None;
	break;
	default:               throw new Exception("Inadmissible value.");
}
}
public void modelReturnRowsClause(out OracleSQLModelReturnRowsClause mrr){  mrr = new OracleSQLModelReturnRowsClause(SQLContext);
	Get();
	switch(GetWayNode().Data) { 
	case 0:
	Get();
	break;
	case 1:
	Get();
	break;
	default:               throw new Exception("Inadmissible value.");
}
	Get();
}
/// <summary>
/// The reference name is followed by two items, a nested query, and one closing item. Its column
/// clauses and optional cell reference options come after.
/// </summary>
public void modelReference(out OracleSQLModelReference mr){  mr = new OracleSQLModelReference(SQLContext);
	Get();
	identifier(out mr.Name);
	Get();
	Get();
	subSelectStatement(out mr.SubQuery);
	Get();
	modelColumnClauses(out mr.ColumnClauses);
	if(GetWayNode().Data==1 ){
modelCellReferenceOptions(out mr.CellReferenceOptions);
	}
}
public void modelMain(out OracleSQLModelMain mm){  mm = new OracleSQLModelMain(SQLContext);
	if(GetWayNode().Data==1 ){
Get();
identifier(out mm.Name);
	}
	modelColumnClauses(out mm.ColumnClauses);
	if(GetWayNode().Data==1 ){
modelCellReferenceOptions(out mm.CellReferenceOptions);
	}
	modelRulesClause(out mm.RulesClause);
}
/// <summary>
/// The partition part and its alias are optional, and the alias can appear only after a partition.
/// The two column lists come next, each preceded by three items; the second list is followed by one
/// closing item.
/// </summary>
public void modelColumnClauses(out OracleSQLModelColumnClauses mc){  mc = new OracleSQLModelColumnClauses(SQLContext);
	if(GetWayNode().Data==1 ){
queryPartitionClause(out mc.Partition);
	if(GetWayNode().Data==1 ){
identifier(out mc.PartitionAlias);
	}
	}
	Get();
	Get();
	Get();
	modelColumnsList(out mc.Columns1);
	Get();
	Get();
	Get();
	modelColumnsList(out mc.Columns2);
	Get();
}
/// <summary>
/// The rule set is read in order: update type, order type, optional iteration, then a bracketed
/// list of one or more rules. UpsertAll replaces Upsert when its extra item follows.
/// </summary>
public void modelRulesClause(out OracleSQLModelRulesClause mr){  mr = new OracleSQLModelRulesClause(SQLContext);
	Get();
	OracleSQLModelRuleItem ri;
	int ord2_0 = GetWayNode().Data;
	switch(ord2_0) { 
	case 0:
	mr.UpdateType = OracleSQLModelUpdateType.None;
	break;
	case 1:
	Get();
	mr.UpdateType = OracleSQLModelUpdateType.Update;
	break;
	case 2:
	Get();
	mr.UpdateType = OracleSQLModelUpdateType.Upsert;
	if(GetWayNode().Data==1 ){
Get();
mr.UpdateType = OracleSQLModelUpdateType.UpsertAll;
	}
	break;
	default:               throw new Exception("Inadmissible value.");
}
	int ord5_0 = GetWayNode().Data;
	switch(ord5_0) { 
	case 0:
	mr.OrderType = OracleSQLModelOrderType.None;
	break;
	case 1:
	switch(GetWayNode().Data) { 
	case 0:
	Get();
	mr.OrderType = OracleSQLModelOrderType.Automatic;
	break;
	case 1:
	Get();
	mr.OrderType = OracleSQLModelOrderType.Sequental;
	break;
	default:               throw new Exception("Inadmissible value.");
}
	Get();
	break;
	default:               throw new Exception("Inadmissible value.");
}
	if(GetWayNode().Data==1 ){
Get();
Get();
Get();
// The iteration count is kept as the raw token text in an AstTokenNumber and is not converted to a
// number here.
mr.IterateCount = new AstTokenNumber(SQLContext, t.val);
Get();
	// The UNTIL condition is allowed only inside the iteration part. It is followed by its own
	// closing item before the iteration part's end.
	if(GetWayNode().Data==1 ){
Get();
Get();
expressionLogical(out mr.IterateUntil);
Get();
	}
	}
	Get();
	modelRuleItem(out ri);
	mr.Add(ri);
	 while(GetWayNode().Data==1 ){
Get();
modelRuleItem(out ri);
	mr.Add(ri);
	 }
	Get();
}
/// <summary>
/// Each rule repeats the same update-type choice as the whole rules clause. A rule then gets a cell
/// assignment, an optional ordering, one separating item, and the value expression.
/// </summary>
public void modelRuleItem(out OracleSQLModelRuleItem mri){  mri = new OracleSQLModelRuleItem(SQLContext);
	switch(GetWayNode().Data) { 
	case 0:
	mri.UpdateType = OracleSQLModelUpdateType.None;
	break;
	case 1:
	Get();
	mri.UpdateType = OracleSQLModelUpdateType.Update;
	break;
	case 2:
	Get();
	mri.UpdateType = OracleSQLModelUpdateType.Upsert;
	if(GetWayNode().Data==1 ){
Get();
mri.UpdateType = OracleSQLModelUpdateType.UpsertAll;
	}
	break;
	default:               throw new Exception("Inadmissible value.");
}
	modelCellAssignment(out mri.CellAssignment);
	if(GetWayNode().Data==1 ){
orderByClause(out mri.OrderByClause);
	}
	Get();
	expression(out mri.Expression);
}
/// <summary>
/// The measure column is followed by an opening item, one or more comma-separated cell items, and a
/// closing item.
/// </summary>
public void modelCellAssignment(out OracleSQLModelCellAssignment mca){  mca = new OracleSQLModelCellAssignment(SQLContext);
	dbColumn(out mca.MeasureColumn);
	Get();
AstNode assignmentItem;
modelCellAssignmentItem(out assignmentItem);
	mca.Add(assignmentItem);
	 while(GetWayNode().Data==1 ){
Get();
modelCellAssignmentItem(out assignmentItem);
	mca.Add(assignmentItem);
	 }
	Get();
}
/// <summary>
/// Leading qualifier parts are read in a loop, each followed by a separator. Every part, including
/// the final name, is passed to Insert at index 0. If Insert places items at the front, a.b.c ends
/// up held as c, b, a.
/// </summary>
public void dbColumn(out SQLObjectColumn c){  c = new SQLObjectColumn(SQLContext);
	AstTokenIdentifier ident;
 while(GetWayNode().Data==1 ){
identifier(out ident);
	c.Insert(0, ident);
	Get();
	}
	switch(GetWayNode().Data) { 
	case 0:
	identifier(out ident);
	c.Insert(0, ident);
	break;
	case 1:
	Get();
	// The alternative to a final identifier is stored as the RowNum keyword instead of a name.
	c.InsertKeyword(0, "RowNum", false, 2);
	break;
	default:               throw new Exception("Inadmissible value.");
}
	if(GetWayNode().Data==1 ){
Get();
qualifiedName(out c.DBLink);
	}
	// Three items mark the outer-join form and set OuterJoin.
	if(GetWayNode().Data==1 ){
Get();
Get();
Get();
c.OuterJoin = true;
	}
}
/// <summary>
/// A cell item is parsed either as a full logical expression or as a plain value expression. Both
/// are returned as AstNode.
/// </summary>
public void modelCellAssignmentItem(out AstNode o){  switch(GetWayNode().Data) { 
	case 0:
	SQLExpressionItem ei1;
expressionLogical(out ei1);
	o = ei1; 
	break;
	case 1:
	SQLExpressionItem ei2;
expression(out ei2);
	o = ei2; 
	break;
	default:               throw new Exception("Inadmissible value.");
}
}
public void queryPartitionClause(out OracleSQLQueryPartitionClause qpc){  qpc = new OracleSQLQueryPartitionClause(SQLContext);
	Get();
	Get();
	SQLExpressionItem item;
expression(out item);
	qpc.Add(item);
	 while(GetWayNode().Data==1 ){
Get();
expression(out item);
	qpc.Add(item);
	 }
}
public void modelColumnsList(out OracleSQLModelColumnsList mcl){  mcl = new OracleSQLModelColumnsList(SQLContext);
	OracleSQLModelColumn mc;
modelColumn(out mc);
	mcl.Add(mc);
	 while(GetWayNode().Data==1 ){
Get();
modelColumn(out mc);
	mcl.Add(mc);
	 }
}
/// <summary>
/// An Alias object is created only when an alias follows. AsKeyword records whether the optional
/// leading word was present before the name or string.
/// </summary>
public void modelColumn(out OracleSQLModelColumn mc){  mc = new OracleSQLModelColumn(SQLContext);
	expression(out mc.Expression);
	if(GetWayNode().Data==1 ){
mc.Alias = new SQLAliasExpressionAlias(SQLContext);
	if(GetWayNode().Data==1 ){
Get();
((SQLAliasExpressionAlias)mc.Alias).AsKeyword = true;
	}
	aliasExpression(mc.Alias);
	}
}
public void aliasExpression(SQLAliasExpression a){  switch(GetWayNode().Data) { 
	case 0:
	AstTokenIdentifier alias;
identifier(out alias);
	a.Alias = alias; 
	break;
	case 1:
	AstTokenString strAlias;
stringLiteral(out strAlias);
	a.Alias = strAlias; 
	break;
	default:               throw new Exception("Inadmissible value.");
}
}
/// <summary>
/// The list may be empty: when the first item is absent, an empty SQLSelectItems is returned.
/// </summary>
public void selectList(out SQLSelectItems selectList){  selectList = new SQLSelectItems(SQLContext);
	if(GetWayNode().Data==1 ){
SQLSelectItem si;
selectItem(out si);
	selectList.Add(si);
	 while(GetWayNode().Data==1 ){
Get();
selectItem(out si);
	selectList.Add(si);
	 }
	}
}
public void expressionsList(out SQLExpressionList el){  el = new SQLExpressionList(SQLContext);
	SQLExpressionItem item;
expression(out item);
	el.Add(item);
	 while(GetWayNode().Data==1 ){
Get();
expression(out item);
	el.Add(item);
	}
}
/// <summary>
/// Works like expressionLogical one level down, collecting AND-joined NOT-level terms into one flat
/// SQLExpressionAnd. A single term is returned unwrapped.
/// </summary>
public void expressionAnd(out SQLExpressionItem ei){  SQLExpressionAnd exAnd = null;
	expressionNot(out ei);
	 while(GetWayNode().Data==1 ){
Get();
	 if (exAnd == null) { 
 exAnd = new SQLExpressionAnd(SQLContext);
	 exAnd.Add(ei);
	 }
	expressionNot(out ei);
	 exAnd.Add(ei);
}
	 if (exAnd != null) { 
 ei = exAnd;
	 }
}
/// <summary>
/// Case 0 recurses, so stacked negations nest: two in a row give Not(Not(x)).
/// </summary>
public void expressionNot(out SQLExpressionItem ei){  switch(GetWayNode().Data) { 
	case 0:
	Get();
	expressionNot(out ei);
	ei = new SQLExpressionNot(SQLContext, ei); 
	break;
	case 1:
	expressionLogicalTerm(out ei);
	break;
	default:               throw new Exception("Inadmissible value.");
}
}
/// <summary>
/// Case 0 is a bracketed logical expression. Case 2 is an existence test over a nested query. Case
/// 1 reads an optional left operand, which can be null, and then one of the predicate forms below,
/// each of which wraps that operand.
/// </summary>
public void expressionLogicalTerm(out SQLExpressionItem ei){  switch(GetWayNode().Data) { 
	case 0:
	Get();
	expressionLogical(out ei);
	Get();
	ei = new SQLExpressionBrackets(SQLContext, ei); 
	break;
	case 1:
	switch(GetWayNode().Data) { 
	case 0:
	ei = null;
	break;
	case 1:
	expression(out ei);
	break;
	default:               throw new Exception("Inadmissible value.");
}
	bool haveNot = false;
	int elt2_0 = GetWayNode().Data;
	switch(elt2_0) { 
	case 0:
	Get();
	SQLOperator oper1;
// This form is stored as an equality between the left operand and a constant keyword, True or
// False.
oper1 =new SQLOperator(SQLContext, "=");
	SQLExpressionConstant ec;
ec = new SQLExpressionConstant(SQLContext);
	switch(GetWayNode().Data) { 
	case 0:
	Get();
	ec.AddKeyword("True", false, 2);
	break;
	case 1:
	Get();
	ec.AddKeyword("False", false, 2);
	break;
	default:               throw new Exception("Inadmissible value.");
}
	ei = new SQLExpressionOperatorBinary(SQLContext, ei, oper1, ec);
	break;
	case 1:
	SQLOperator oper;
comparisonOperator(out oper);
	// The operator is followed either by a plain expression, which becomes the right side, or by a
	// quantified subquery, which is handled by expressionCompWithSet.
	int ord5_0 = GetWayNode().Data;
	switch(ord5_0) { 
	case 0:
	ei = new SQLExpressionOperatorBinary(SQLContext, ei, oper);
	expression(out ((SQLExpressionOperatorBinary)ei).RExpression);
	break;
	case 1:
	expressionCompWithSet(ei, oper, out ei);
	break;
	default:               throw new Exception("Inadmissible value.");
}
	break;
	case 2:
	Get();
	if(GetWayNode().Data==1 ){
Get();
haveNot = true;
	}
	Get();
	// An optional negation word sets HaveNot before the final item is stepped over.
	ei = new SQLExpressionIsNull(SQLContext, ei);
	((SQLExpressionIs)ei).HaveNot = haveNot;
	break;
	case 3:
	SQLExpressionLikeTemplate likeTemplate;
likeTemplate = new SQLExpressionLikeTemplate(SQLContext, ei);
	ei = likeTemplate;
	if(GetWayNode().Data==1 ){
Get();
likeTemplate.HaveNot = true;
	}
	// LikeOperator is always set to "Like" here, and ESCAPE is read only when present.
	Get();
	likeTemplate.LikeOperator = "Like";
	expression(out likeTemplate.Like);
	if(GetWayNode().Data==1 ){
Get();
expression(out likeTemplate.Escape);
	}
	break;
	case 4:
	SQLExpressionBetween beetween;
beetween = new SQLExpressionBetween(SQLContext, ei);
	beetween.LExpression = ei;
	ei = beetween;
	if(GetWayNode().Data==1 ){
Get();
beetween.HaveNot = true;
	}
	// The item before Min and the item between Min and Max are stepped over without being stored.
	Get();
	expression(out beetween.Min);
	Get();
	expression(out beetween.Max);
	break;
	case 5:
	if(GetWayNode().Data==1 ){
Get();
haveNot = true;
	}
	Get();
	Get();
	// sqlIn is always assigned by one of the two cases before use, because any other value throws.
	// The bracket closing the list or subquery is stepped over after the node is stored.
	SQLExpressionIn sqlIn = null;
	switch(GetWayNode().Data) { 
	case 0:
	sqlIn = new SQLExpressionInSubQuery(SQLContext, ei);
	subSelectStatement(out ((SQLExpressionInSubQuery)sqlIn).SubQuery);
	break;
	case 1:
	sqlIn = new SQLExpressionInSet(SQLContext, ei);
	expressionsList(out ((SQLExpressionInSet)sqlIn).SetItems);
	break;
	default:               throw new Exception("Inadmissible value.");
}
	sqlIn.HaveNot = haveNot;
	ei = sqlIn;
	Get();
	break;
	default:               throw new Exception("Inadmissible value.");
}
	break;
	case 2:
	Get();
	Get();
	ei = new SQLExpressionExists(SQLContext);
	subSelectStatement(out ((SQLExpressionExists)ei).SubQuery);
	Get();
	break;
	default:               throw new Exception("Inadmissible value.");
}
}
/// <summary>
/// Every branch advances once, and the node is built from t.val afterwards. The operator text is
/// therefore kept exactly as written.
/// </summary>
public void comparisonOperator(out SQLOperator o){  switch(GetWayNode().Data) { 
	case 0:
	Get();
	break;
	case 1:
	Get();
	break;
	case 2:
	Get();
	break;
	case 3:
	Get();
	break;
	case 4:
	Get();
	break;
	case 5:
	Get();
	break;
	case 6:
	Get();
	break;
	case 7:
	Get();
	break;
	case 8:
	Get();
	break;
	default:               throw new Exception("Inadmissible value.");
}
	o = new SQLOperator(SQLContext, t.val);
}
/// <summary>
/// The quantifier is picked first. The nested query is then parsed between an opening item and a
/// closing item, and CompareType is assigned last, after the node exists.
/// </summary>
public void expressionCompWithSet(SQLExpressionItem e, SQLOperator o, out SQLExpressionItem ei){  SQLCompareWithSet compWithSet = SQLCompareWithSet.All;
	switch(GetWayNode().Data) { 
	case 0:
	Get();
	compWithSet = SQLCompareWithSet.All;
	break;
	case 1:
	Get();
	compWithSet = SQLCompareWithSet.Some;
	break;
	case 2:
	Get();
	compWithSet = SQLCompareWithSet.Any;
	break;
	default:               throw new Exception("Inadmissible value.");
}
	Get();
	ei = new SQLExpressionCompWithSubQuery(SQLContext, e, o);
	subSelectStatement(out ((SQLExpressionCompWithSubQuery)ei).SubQuery);
	Get();
	((SQLExpressionCompWithSet)ei).CompareType = compWithSet;
}
/// <summary>
/// Operators are combined from the left: a - b - c becomes Binary(Binary(a, -, b), -, c). Each new
/// node takes the previous result as its left side, and its right side is filled by
/// expressionFactor.
/// </summary>
public void expressionAdd(out SQLExpressionItem ei){  expressionFactor(out ei);
	 while(GetWayNode().Data==1 ){
	switch(GetWayNode().Data) { 
	case 0:
	Get();
	break;
	case 1:
	Get();
	break;
	case 2:
	Get();
	break;
	default:               throw new Exception("Inadmissible value.");
}
	SQLOperator oper = new SQLOperator(SQLContext, t.val);
 ei = new SQLExpressionOperatorBinary(SQLContext, ei, oper);
expressionFactor(out ((SQLExpressionOperatorBinary)ei).RExpression);
}
}
/// <summary>
/// Builds the same left-leaning chain as expressionAdd, one precedence level tighter, with operands
/// parsed by expressionUnary.
/// </summary>
public void expressionFactor(out SQLExpressionItem ei){  expressionUnary(out ei);
	 while(GetWayNode().Data==1 ){
	switch(GetWayNode().Data) { 
	case 0:
	Get();
	break;
	case 1:
	Get();
	break;
	default:               throw new Exception("Inadmissible value.");
}
	SQLOperator oper = new SQLOperator(SQLContext, t.val);
 ei = new SQLExpressionOperatorBinary(SQLContext, ei, oper);
expressionUnary(out ((SQLExpressionOperatorBinary)ei).RExpression);
}
}
/// <summary>
/// Prefix operators recurse, so two signs in a row nest two prefix nodes. The operator text comes
/// from t.val.
/// </summary>
public void expressionUnary(out SQLExpressionItem ei){  int ord2_0 = GetWayNode().Data;
	switch(ord2_0) { 
	case 0:
	switch(GetWayNode().Data) { 
	case 0:
	Get();
	break;
	case 1:
	Get();
	break;
	default:               throw new Exception("Inadmissible value.");
}
	ei = new SQLExpressionOperatorPrefix(SQLContext, t.val);
expressionUnary(out ((SQLExpressionExpressionItem)ei).LExpression);
	break;
	case 1:
	expressionTerm(out ei);
	break;
	default:               throw new Exception("Inadmissible value.");
}
}
public void expressionTerm(out SQLExpressionItem ei){  switch(GetWayNode().Data) { 
	case 0:
	Get();
	expression(out ei);
	Get();
	ei = new SQLExpressionBrackets(SQLContext, ei); 
	break;
	case 1:
	constant(out ei);
	break;
	case 2:
ei = new SQLExpressionColumn(SQLContext);
	dbColumn(out ((SQLExpressionColumn)ei).Column);
	break;
	case 3:
SQLFunction(out ei);
	break;
	case 4:
	// A bracketed nested query used as a value; the opening and closing items are stepped over.
	ei = new SQLExpressionSelect(SQLContext);
	Get();
	subSelectStatement(out ((SQLExpressionSelect)ei).SubQuery);
	Get();
	break;
	case 5:
analyticExpression(out ei);
	break;
	case 6:
caseFunction(out ei);
	break;
	case 7:
castFunction(out ei);
	break;
	case 8:
substringFunction(out ei);
	break;
	case 9:
translateFunction(out ei);
	break;
	case 10:
	Get();
// The parameter name is t.val without its first character. For example, a value of ":p1" yields
// the name p1, and a one-character value yields an empty name. The length check keeps Substring
// from being called on empty text.
ei = new SQLExpressionParameter(SQLContext); ((SQLExpressionParameter)ei).Symbol = new AstTokenSymbol(SQLContext, "?"); if ((t.val.Length > 0)) { ((SQLExpressionParameter)ei).Name = new AstToken(SQLContext, t.val.Substring(1, t.val.Length - 1)); };
	break;
	case 11:
	Get();
ei = new SQLExpressionParameter(SQLContext); ((SQLExpressionParameter)ei).Symbol = new AstTokenSymbol(SQLContext, ":"); if ((t.val.Length > 0)) { ((SQLExpressionParameter)ei).Name = new AstToken(SQLContext, t.val.Substring(1, t.val.Length - 1)); };
	break;
	case 12:
	Get();
ei = new SQLExpressionParameter(SQLContext); ((SQLExpressionParameter)ei).Symbol = new AstTokenSymbol(SQLContext, "&"); if ((t.val.Length > 0)) { ((SQLExpressionParameter)ei).Name = new AstToken(SQLContext, t.val.Substring(1, t.val.Length - 1)); };
	break;
	case 13:
	Get();
// The node list holds the built-in Prior, a space, and then the expression that follows.
ei = new SQLExpressionNodeList(SQLContext); SQLExpressionItem eiConnect; ((( SQLExpressionNodeList)ei).Items) = new AstNodeWithList(SQLContext); ((( SQLExpressionNodeList)ei).Items).AddBuiltin("Prior"); ((( SQLExpressionNodeList)ei).Items).AddSpace();
expression(out eiConnect);
	((( SQLExpressionNodeList)ei).Items).Add(eiConnect);
	break;
	case 14:
extractExpression(out ei);
	break;
	case 15:
cursorExpression(out ei);
	break;
	default:               throw new Exception("Inadmissible value.");
}
}
/// <summary>
/// Three different cases store number text, case 5 stores the raw token as a string, and the
/// keyword cases store a fixed keyword rather than the source spelling.
/// </summary>
public void constant(out SQLExpressionItem ei){  ei = new SQLExpressionConstant(SQLContext);
	switch(GetWayNode().Data) { 
	case 0:
	Get();
	((SQLExpressionConstant)ei).AddNumber(t.val, false, 2);
	break;
	case 1:
	Get();
	((SQLExpressionConstant)ei).AddNumber(t.val, false, 2);
	break;
	case 2:
	Get();
	((SQLExpressionConstant)ei).AddKeyword("Null", false, 2);
	break;
	case 3:
	AstTokenString constant;
stringLiteral(out constant);
	((SQLExpressionConstant)ei).Add(constant);
	break;
	case 4:
	Get();
	((SQLExpressionConstant)ei).AddNumber(t.val, false, 2);
	break;
	case 5:
	Get();
	((SQLExpressionConstant)ei).AddString(t.val, false, 2);
	break;
	case 6:
	intervalLiteral(ei);
	break;
	case 7:
	Get();
((SQLExpressionConstant)ei).AddKeyword("SysDate", false, 2);
	break;
	case 8:
	Get();
((SQLExpressionConstant)ei).AddKeyword("UId", false, 2);
	break;
	case 9:
	Get();
((SQLExpressionConstant)ei).AddKeyword("User", false, 2);
	break;
	case 10:
	Get();
((SQLExpressionConstant)ei).AddKeyword("RowId", false, 2);
	break;
	case 11:
	Get();
((SQLExpressionConstant)ei).AddBuiltin("Level");
	break;
	default:               throw new Exception("Inadmissible value.");
}
}
/// <summary>
/// After the name and an opening item, case 0 is a call with nothing in the parentheses apart from
/// one stepped-over item, such as a single marker. It is stored as an aggregate with no Params or
/// Prefix set.
/// </summary>
public void SQLFunction(out SQLExpressionItem ei){  SQLQualifiedName name;
	int ord2_0 = GetWayNode().Data;
	switch(ord2_0) { 
	case 0:
	builtInFunctionName(out name);
	break;
	case 1:
	qualifiedName(out name);
	break;
	default:               throw new Exception("Inadmissible value.");
}
	Get();
	SQLExpressionList paramList;
// The prefix defaults to All and changes only when the Distinct alternative is read.
SQLAggregateParamPrefix paramPrefix = SQLAggregateParamPrefix.All;
	int ord14_0 = GetWayNode().Data;
	switch(ord14_0) { 
	case 0:
	Get();
	ei = new SQLExpressionAggregate(SQLContext);
	((SQLExpressionAggregate)ei).Name = name;
	break;
	case 1:
	if(GetWayNode().Data==1 ){
switch(GetWayNode().Data) { 
	case 0:
	Get();
	break;
	case 1:
	Get();
	paramPrefix = SQLAggregateParamPrefix.Distinct;
	break;
	default:               throw new Exception("Inadmissible value.");
}
	}
	functionParametersList(out paramList);
	// Whether the call becomes an aggregate or a plain function depends only on SQLContext's three
	// name checks. Aggregate names are also passed to AggregateNormalize.
	if ((SQLContext.IsNameOfPrefixedAggregate(name) || SQLContext.IsNameOfAggregate(name)) || SQLContext.IsNameOfCustomAggregate(name)) { 
 ei = new SQLExpressionAggregate(SQLContext);
	 ((SQLExpressionAggregate)ei).Name = name;
	 SQLContext.AggregateNormalize(((SQLExpressionAggregate)ei).Name);
	 ((SQLExpressionAggregate)ei).Prefix = paramPrefix;
	 ((SQLExpressionAggregate)ei).Params = paramList;
	 } else { 
 ei = new SQLExpressionFunction(SQLContext);
	 ((SQLExpressionFunction)ei).Name = name;
	 ((SQLExpressionFunction)ei).Params = paramList;
	 }
	break;
	default:               throw new Exception("Inadmissible value.");
}
	// The closing item is stepped over for both cases.
	Get();
}
}
}
