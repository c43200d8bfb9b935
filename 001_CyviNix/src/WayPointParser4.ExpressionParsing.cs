/*
 * Builds the expression and join part of a SQL syntax tree by recursive descent: each method picks
 * a branch from GetWayNode().Data, calls Get() to step through tokens, and creates CyviNix.SyveVio
 * node objects that all share this.SQLContext. Precedence comes from the call chain:
 * ParseOrExpression2 calls ParseNotExpression, which reaches ParsePredicate, whose operands come
 * from ParseExpressionItem. Under that, additive, multiplicative, unary and primary expressions
 * nest in that order. Operator and keyword text is read from currentToken.Text2 after the Get()
 * that steps onto it. Any branch value outside the handled cases throws "Unexpected error #37".
 */
using CyviNix.SyveVio;
using System;

	internal partial class WayPointParser4: BaseParser
	{
		#region Syntax

		/// <summary>
		/// Parses one source of a FROM list: case 0 gives a source with no join kind, case 1 a
		/// cross join, and case 2 a keyword-chosen join followed by a JoinOn condition parsed with
		/// ParseOrExpression.
		/// </summary>
		public    void ParseJoinedSource(out SQLFromSource st)
		{
		switch(GetWayNode().Data)
{
case 0:
	Get();
	ParseFromSource12(out st);
	st.JoinKind = null;
	break;
case 1:
	// The cross join branch calls Get() twice before parsing the source, and it reads no ON
	// condition.
	Get();
	Get();
	ParseFromSource12(out st);
	st.JoinKind = new CyviNix.SyveVio.SQLJoinKindCross(this.SQLContext);
	break;
case 2:
	// jd stays null only until one of the inner switches assigns it; each path that does not throw
	// gives it a join kind before it is stored on st.
	CyviNix.SyveVio.SQLJoinKind jd = null;
	
	switch(GetWayNode().Data)
{
case 0:
	switch(GetWayNode().Data)
{
case 0:
	Get();
	jd = new CyviNix.SyveVio.SQLJoinKindInner(this.SQLContext);
	break;
case 1:
	switch(GetWayNode().Data)
{
case 0:
	Get();
	jd = new CyviNix.SyveVio.SQLJoinKindLeft(this.SQLContext);
	break;
case 1:
	Get();
	jd = new CyviNix.SyveVio.SQLJoinKindRight(this.SQLContext);
	break;
case 2:
	Get();
	jd = new CyviNix.SyveVio.SQLJoinKindFull(this.SQLContext);
	break;
default:
	if (true) {throw new Exception(@"Unexpected error #37");}
	break;
}
	// The optional outer flag is checked only after a left, right or full kind, so jd is one of
	// those three objects when the cast runs.
	if(GetWayNode().Data == 1)
{
	Get();
	((CyviNix.SyveVio.SQLJoinKindOuter)jd).Outer = true;
}
	break;
default:
	if (true) {throw new Exception(@"Unexpected error #37");}
	break;
}
	break;
case 1:
	// With no join keyword, case 1 still records an inner join, so later code never sees a null
	// kind in case 2.
	jd = new CyviNix.SyveVio.SQLJoinKindInner(this.SQLContext);
	break;
default:
	if (true) {throw new Exception(@"Unexpected error #37");}
	break;
}
	Get();
	ParseFromSource12(out st);
	CyviNix.SyveVio.SQLFromGroup fgroup;
	CyviNix.SyveVio.SQLFromSource skum;
	// When further joined sources follow, the source just parsed becomes the first member of a new
	// SQLFromGroup, and each following source is parsed recursively and appended to it.
	if(GetWayNode().Data == 1)
{
	fgroup = new CyviNix.SyveVio.SQLFromGroup(this.SQLContext);
	fgroup.Add(st);
	st = fgroup;
	ParseJoinedSource(out skum);
	fgroup.Add(skum);
	while(GetWayNode().Data == 1)
{
	ParseJoinedSource(out skum);
	fgroup.Add(skum);
}
}
	// st may now be the group rather than the first source, so the join kind and the ON condition
	// are attached to the whole group.
	st.JoinKind = jd;
	Get();
	ParseOrExpression(out st.JoinOn);
	break;
default:
	if (true) {throw new Exception(@"Unexpected error #37");}
	break;
}
	}

		/// <summary>
		/// Always returns a new alias node; AsKeyword records whether the optional keyword was
		/// present before the identifier.
		/// </summary>
		public    void ParseAlias(out CyviNix.SyveVio.SQLAliasObjectAlias st)
		{
		st = new CyviNix.SyveVio.SQLAliasObjectAlias(this.SQLContext);
		if(GetWayNode().Data == 1)
{
	Get();
	st.AsKeyword = true;
}
		ParseIdentifier11(out st.Alias);
	}


		/// <summary>
		/// Returns null rather than an empty list when the first branch check fails, so callers
		/// must handle a missing list.
		/// </summary>
		public    void ParseExpressionList(out CyviNix.SyveVio.SQLExpressionList st)
		{
		CyviNix.SyveVio.SQLExpressionItem e;
		st = null;
		if(GetWayNode().Data == 1)
{
	ParseExpressionItem(out e);
	st = new CyviNix.SyveVio.SQLExpressionList(this.SQLContext);
	st.Add(e);
	while(GetWayNode().Data == 1)
{
		Get();
	ParseExpressionItem(out e);
	st.Add(e);
}
}
	}


		/// <summary>
		/// All four cases build the same node from the current token's text; only the accepted
		/// keyword differs.
		/// </summary>
		public    void ParseKeywordString(out CyviNix.SyveVio.AstTokenString st)
		{
		switch(GetWayNode().Data)
{
case 0:
	Get();
	st = new CyviNix.SyveVio.AstTokenString(this.SQLContext, currentToken.Text2);
	break;
case 1:
	Get();
	st = new CyviNix.SyveVio.AstTokenString(this.SQLContext, currentToken.Text2);
	break;
case 2:
	Get();
	st = new CyviNix.SyveVio.AstTokenString(this.SQLContext, currentToken.Text2);
	break;
case 3:
	Get();
	st = new CyviNix.SyveVio.AstTokenString(this.SQLContext, currentToken.Text2);
	break;
default:
	if (true) {throw new Exception(@"Unexpected error #37");}
	break;
}
	}

		/// <summary>
		/// Unlike ParseExpressionList, this requires at least one item and always returns a list.
		/// </summary>
		public    void ParseSetItems(out CyviNix.SyveVio.SQLExpressionList st)
		{
		CyviNix.SyveVio.SQLExpressionItem sd;
		st = new CyviNix.SyveVio.SQLExpressionList(this.SQLContext);
		ParseExpressionItem(out sd);
		st.Add(sd);
		while(GetWayNode().Data == 1)
{
		Get();
	ParseExpressionItem(out sd);
	st.Add(sd);
}
	}


		/// <summary>
		/// Collects operands into one flat SQLExpressionAnd node instead of nesting: for a, b and c
		/// it returns one node with three children. With one operand, that operand is returned
		/// unwrapped and no node is created.
		/// </summary>
		public    void ParseOrExpression2(out CyviNix.SyveVio.SQLExpressionItem st)
		{
		CyviNix.SyveVio.SQLExpressionAnd sa = null;
		ParseNotExpression(out st);
		while(GetWayNode().Data == 1)
{
		Get();
	if (sa == null) {
	sa = new CyviNix.SyveVio.SQLExpressionAnd(this.SQLContext);
	sa.Add(st);
	}
	ParseNotExpression(out st);
	sa.Add(st);
}
	if (sa != null) {
	st = sa;
	}
	}


		/// <summary>
		/// Each leading keyword wraps the result in another SQLExpressionNot, so two in a row give
		/// Not(Not(predicate)).
		/// </summary>
		public    void ParseNotExpression(out CyviNix.SyveVio.SQLExpressionItem st)
		{
		switch(GetWayNode().Data)
{
case 0:
	Get();
	ParseNotExpression(out st);
	st = new CyviNix.SyveVio.SQLExpressionNot(this.SQLContext,st);
	break;
case 1:
	ParsePredicate(out st);
	break;
default:
	if (true) {throw new Exception(@"Unexpected error #37");}
	break;
}
	}


		/// <summary>
		/// Picks a predicate form: a bracketed condition, an operand followed by a comparison or
		/// test, EXISTS with a subquery, or OVERLAPS.
		/// </summary>
		public    void ParsePredicate(out CyviNix.SyveVio.SQLExpressionItem st)
		{
		CyviNix.SyveVio.SQLExpressionOperatorBinary eobl;
		CyviNix.SyveVio.SQLOperator op;
		CyviNix.SyveVio.SQLExpressionLikeTemplate eol;
		CyviNix.SyveVio.SQLExpressionBetween eobt;
		CyviNix.SyveVio.SQLExpressionIn ein;
		switch(GetWayNode().Data)
{
case 1:
	switch(GetWayNode().Data)
{
case 0:
	st = null;
	break;
case 1:
	ParseExpressionItem(out st);
	break;
default:
	if (true) {throw new Exception(@"Unexpected error #37");}
	break;
}
	// isNot is shared by the IS test in case 2 and the IN test in case 5; each sets it only when
	// the optional negation is present.
	bool isNot = false;
	switch(GetWayNode().Data)
{
case 0:
	Get();
	op = new CyviNix.SyveVio.SQLOperator(this.SQLContext, "is");
	// This branch yields a binary node whose right side is a keyword constant, either "null" or
	// "unknown".
	CyviNix.SyveVio.SQLExpressionConstant ec = new CyviNix.SyveVio.SQLExpressionConstant(this.SQLContext);
	switch(GetWayNode().Data)
{
case 0:
	Get();
	ec.AddKeyword("null", false, 2);
	break;
case 1:
	Get();
	ec.AddKeyword("unknown", false, 2);
	break;
default:
	if (true) {throw new Exception(@"Unexpected error #37");}
	break;
}
	st = new CyviNix.SyveVio.SQLExpressionOperatorBinary(this.SQLContext, st, op, ec);
	break;
case 1:
	ParseComparisonOperator(out op);
	// After the operator, the branch either parses a plain right operand or hands the left side
	// and operator to ParseCompareWithSubQuery, which returns the replacement node in st.
	switch(GetWayNode().Data)
{
case 0:
	eobl = new CyviNix.SyveVio.SQLExpressionOperatorBinary(this.SQLContext, st, op);
	ParseExpressionItem(out eobl.RExpression);
	st = eobl;
	break;
case 1:
	ParseCompareWithSubQuery(st, op, out st);
	break;
default:
	if (true) {throw new Exception(@"Unexpected error #37");}
	break;
}
	break;
case 2:
	Get();
	//is;
	if(GetWayNode().Data == 1)
{
		Get();
	isNot = true;
}
	Get();
	// The IS branch builds SQLExpressionIsNull wrapping the left operand, then sets HaveNot
	// through the SQLExpressionIs cast.
	st = new CyviNix.SyveVio.SQLExpressionIsNull(this.SQLContext, st);
	((CyviNix.SyveVio.SQLExpressionIs)st).HaveNot = isNot;
	break;
case 3:
	// The LIKE node wraps the left operand first and becomes st at once; its negation, pattern and
	// escape fields are filled in afterwards.
	eol = new CyviNix.SyveVio.SQLExpressionLikeTemplate(this.SQLContext, st);
	st = eol;
	if(GetWayNode().Data == 1)
{
	Get();
	eol.HaveNot = true;
}
	Get();
	eol.LikeOperator = "like";
	ParseExpressionItem(out eol.Like);
	// The escape expression is optional and stays unset when absent.
	if(GetWayNode().Data == 1)
{
	Get();
	ParseExpressionItem(out eol.Escape);
}
	break;
case 4:
	// Min and Max are parsed in order, each after a Get(), so BETWEEN x AND y fills Min with x and
	// Max with y.
	eobt = new CyviNix.SyveVio.SQLExpressionBetween(this.SQLContext, st);
	eobt.LExpression = st;
	st = eobt;
	if(GetWayNode().Data == 1)
{
	Get();
	eobt.HaveNot = true;
}
	Get();
	ParseExpressionItem(out eobt.Min);
	Get();
	ParseExpressionItem(out eobt.Max);
	break;
case 5:
	if(GetWayNode().Data == 1)
{
	Get();
	isNot = true;
}
	Get();
	//in;
	Get();
	// The IN target is either a subquery or an explicit item list, and the node type follows that
	// choice.
	ein = null;
	switch(GetWayNode().Data)
{
case 0:
	ein = new CyviNix.SyveVio.SQLExpressionInSubQuery(this.SQLContext, st);
	ParseSubSelectStatement(out ((CyviNix.SyveVio.SQLExpressionInSubQuery)ein).SubQuery);
	break;
case 1:
	ein = new CyviNix.SyveVio.SQLExpressionInSet(this.SQLContext, st);
	ParseSetItems(out ((CyviNix.SyveVio.SQLExpressionInSet)ein).SetItems);
	break;
default:
	if (true) {throw new Exception(@"Unexpected error #37");}
	break;
}
	// Negation is applied after either branch, so both IN forms handle it the same way; the last
	// Get() ends the list or subquery.
	ein.HaveNot = isNot;
	st = ein;
	Get();
	break;
default:
	if (true) {throw new Exception(@"Unexpected error #37");}
	break;
}
	break;
// EXISTS calls Get() twice before the subquery and once after it.
case 2:
	Get();
	//exists;
	Get();
	st = new CyviNix.SyveVio.SQLExpressionExists(this.SQLContext);
	ParseSubSelectStatement(out ((CyviNix.SyveVio.SQLExpressionExists)st).SubQuery);
	Get();
	break;
// A bracketed condition is parsed with ParseOrExpression and kept as an SQLExpressionBrackets
// node.
case 0:
	Get();
	ParseOrExpression(out st);
	Get();
	st = new CyviNix.SyveVio.SQLExpressionBrackets(this.SQLContext, st);
	break;
case 3:
	ParseOverlaps(out st);
	break;
default:
	if (true) {throw new Exception(@"Unexpected error #37");}
	break;
}
	}


		/// <summary>
		/// Seven operator cases differ only in the token accepted; the operator node is built from
		/// the token text afterwards.
		/// </summary>
		public    void ParseComparisonOperator(out CyviNix.SyveVio.SQLOperator st)
		{
		//binary op;
		switch(GetWayNode().Data)
{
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
default:
	if (true) {throw new Exception(@"Unexpected error #37");}
	break;
}
	st = new CyviNix.SyveVio.SQLOperator(this.SQLContext, currentToken.Text2);
	}


		/// <summary>
		/// Builds a comparison of ed against a subquery; the All, Some or Any choice is stored in
		/// CompareType after the subquery has been parsed.
		/// </summary>
		public    void ParseCompareWithSubQuery(CyviNix.SyveVio.SQLExpressionItem ed, CyviNix.SyveVio.SQLOperator op, out CyviNix.SyveVio.SQLExpressionItem st)
		{
		CyviNix.SyveVio.SQLCompareWithSet kw;
		//compWithSubQuery;
		switch(GetWayNode().Data)
{
case 0:
	Get();
	kw=CyviNix.SyveVio.SQLCompareWithSet.All;
	break;
case 1:
	Get();
	kw=CyviNix.SyveVio.SQLCompareWithSet.Some;
	break;
case 2:
	Get();
	kw=CyviNix.SyveVio.SQLCompareWithSet.Any;
	break;
default:
	if (true) {throw new Exception(@"Unexpected error #37");}
	break;
}
	Get();
	st = new CyviNix.SyveVio.SQLExpressionCompWithSubQuery(this.SQLContext, ed, op);
	ParseSubSelectStatement(out ((CyviNix.SyveVio.SQLExpressionCompWithSubQuery)st).SubQuery);
	Get();
	((CyviNix.SyveVio.SQLExpressionCompWithSet)st).CompareType = kw;
	}


		/// <summary>
		/// Fills the four bounds in a fixed order: left begin, left end, then right begin and right
		/// end, with Get() calls between them.
		/// </summary>
		public    void ParseOverlaps(out CyviNix.SyveVio.SQLExpressionItem st)
		{
		CyviNix.SyveVio.SQLExpressionOverlaps eo;
		eo = new CyviNix.SyveVio.SQLExpressionOverlaps(this.SQLContext);
		//overlaps;
		Get();
		ParseExpressionItem(out eo.LeftBegin);
		Get();
	ParseExpressionItem(out eo.LeftEnd);
	Get();
	//OVERLAPS;
	Get();
	Get();
	ParseExpressionItem(out eo.RightBegin);
		Get();
		ParseExpressionItem(out eo.RightEnd);
		st = eo;
		Get();
	}


		/// <summary>
		/// Builds left-associative trees: a - b + c yields Binary(Binary(a, -, b), +, c), because
		/// each loop pass wraps the tree built so far as the left side.
		/// </summary>
		public    void ParseAdditiveExpression(out CyviNix.SyveVio.SQLExpressionItem st)
		{
		ParseMultiplicativeExpression(out st);
		CyviNix.SyveVio.SQLOperator eob;
		while(GetWayNode().Data == 1)
{
	//+,-,||;
	switch(GetWayNode().Data)
{
case 0:
	Get();
	break;
case 1:
	Get();
	break;
case 2:
	Get();
	break;
default:
	if (true) {throw new Exception(@"Unexpected error #37");}
	break;
}
	eob = new CyviNix.SyveVio.SQLOperator(this.SQLContext,currentToken.Text2);
	st = new CyviNix.SyveVio.SQLExpressionOperatorBinary(this.SQLContext, st, eob);
	ParseMultiplicativeExpression(out ((CyviNix.SyveVio.SQLExpressionOperatorBinary)st).RExpression);
}
	}

		/// <summary>
		/// Same left-associative loop as the additive level, one precedence level tighter, with
		/// unary expressions as operands.
		/// </summary>
		public    void ParseMultiplicativeExpression(out CyviNix.SyveVio.SQLExpressionItem st)
		{
		ParseUnaryExpression(out st);
		CyviNix.SyveVio.SQLOperator eob;
		while(GetWayNode().Data == 1)
{
	switch(GetWayNode().Data)
{
case 0:
	Get();
	break;
case 1:
	Get();
	break;
case 2:
	Get();
	break;
default:
	if (true) {throw new Exception(@"Unexpected error #37");}
	break;
}
	eob = new CyviNix.SyveVio.SQLOperator(this.SQLContext,currentToken.Text2);
	st = new CyviNix.SyveVio.SQLExpressionOperatorBinary(this.SQLContext, st, eob);
	ParseUnaryExpression(out ((CyviNix.SyveVio.SQLExpressionOperatorBinary)st).RExpression);
}
	}

		/// <summary>
		/// Prefix operators recurse, so two signs give a prefix node whose operand is another
		/// prefix node.
		/// </summary>
		public    void ParseUnaryExpression(out CyviNix.SyveVio.SQLExpressionItem st)
		{
		CyviNix.SyveVio.SQLExpressionOperatorPrefix eop;
		switch(GetWayNode().Data)
{
case 0:
	switch(GetWayNode().Data)
{
case 0:
	Get();
	break;
case 1:
	Get();
	break;
case 2:
	Get();
	break;
default:
	if (true) {throw new Exception(@"Unexpected error #37");}
	break;
}
	eop = new CyviNix.SyveVio.SQLExpressionOperatorPrefix(this.SQLContext, currentToken.Text2);
	st = eop;
	ParseUnaryExpression(out eop.LExpression);
	break;
case 1:
	ParsePrimaryExpression(out st);
	break;
default:
	if (true) {throw new Exception(@"Unexpected error #37");}
	break;
}
	}


		/// <summary>
		/// Dispatches on the form of the primary operand; cases 9 and 10 build parameter nodes.
		/// </summary>
		public    void ParsePrimaryExpression(out CyviNix.SyveVio.SQLExpressionItem st)
		{
		CyviNix.SyveVio.AstTokenIdentifier tm;
		switch(GetWayNode().Data)
{
case 0:
	Get();
	//bracket;
	ParseExpressionItem(out st);
	Get();
	st = new CyviNix.SyveVio.SQLExpressionBrackets(this.SQLContext, st);
	break;
case 1:
	ParseConstantExpression(out st);
	break;
case 2:
	st = new CyviNix.SyveVio.SQLExpressionColumn(this.SQLContext);
	ParseObjectColumn(out ((CyviNix.SyveVio.SQLExpressionColumn)st).Column);
	break;
case 3:
	ParseFunctionOrAggregate(out st);
	break;
case 4:
	st = new CyviNix.SyveVio.SQLExpressionSelect(this.SQLContext);
	Get();
	ParseSubSelectStatement(out ((CyviNix.SyveVio.SQLExpressionSelect)st).SubQuery);
	Get();
	break;
case 5:
	ParseCaseFunction(out st);
	break;
case 6:
	ParseCastExpression(out st);
	break;
case 7:
	ParseKeywordExpression(out st);
	break;
case 8:
	ParseSubStringFunction(out st);
	break;
// A parameter written with ":" may carry an optional number as its name; without one, Name is left
// unset.
case 9:
	Get();
	st = new CyviNix.SyveVio.SQLExpressionParameter(this.SQLContext);
	((CyviNix.SyveVio.SQLExpressionParameter)st).Symbol = new CyviNix.SyveVio.AstTokenSymbol(this.SQLContext, ":");
	if(GetWayNode().Data == 1)
{
	Get();
	((CyviNix.SyveVio.SQLExpressionParameter)st).Name = new CyviNix.SyveVio.AstTokenNumber(this.SQLContext, currentToken.Text2);
}
	break;
case 10:
	Get();
	st = new CyviNix.SyveVio.SQLExpressionParameter(this.SQLContext);
	((CyviNix.SyveVio.SQLExpressionParameter)st).Symbol = new CyviNix.SyveVio.AstTokenSymbol(this.SQLContext, "?");
	// A parameter written with "?" must be followed by an identifier or a number, which becomes
	// its name.
	switch(GetWayNode().Data)
{
case 0:
	ParseIdentifier11(out tm);
	((CyviNix.SyveVio.SQLExpressionParameter)st).Name = tm;
	break;
case 1:
	Get();
	((CyviNix.SyveVio.SQLExpressionParameter)st).Name = new CyviNix.SyveVio.AstTokenNumber(this.SQLContext, currentToken.Text2);
	break;
default:
	if (true) {throw new Exception(@"Unexpected error #37");}
	break;
}
	break;
default:
	if (true) {throw new Exception(@"Unexpected error #37");}
	break;
}
	}
		#endregion
	}
