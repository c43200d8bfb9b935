/*
 * Parses SQL data type declarations and several special expression forms: CAST, CASE, collection
 * constructors and MULTISET subqueries. Each method chooses its branch from GetWayNode().Data and
 * consumes tokens with Get(). Type declarations are stored as an ordered token list (keywords,
 * symbols, numbers and child nodes) on an SQLTypeStandard. SQLType calls itself for the field
 * types of CURSOR and the element types of LIST, MULTISET and SET. The expression methods build
 * their SQLExpression objects and return them through the out parameter.
 */
using System;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class ExpressionParser : BaseParser
{

	/// <summary>
	/// The first choice sends user-defined type names to ParseUserTypeName and returns. Otherwise
	/// the second choice selects a type family, numbered 0 to 5. Any branch value not handled in
	/// either switch throws an Exception with the message SQLParseException.
	/// </summary>
	public void SQLType(out SQLType st)
	{
		switch (GetWayNode().Data)
		{
			case 0: 
				ParseUserTypeName(out st);
				return;
			case 1: 
				break;
			default: 
				throw new Exception(@"SQLParseException");
		}
		SQLTypeStandard readonlySQLType = new SQLTypeStandard(SQLContext);
		AstNodeWithList nd = new AstNodeWithList(SQLContext);
		readonlySQLType.Tokens = nd;
		// st is assigned before the family switch, so every branch, including the early returns,
		// leaves the out parameter pointing at the object whose token list is being filled.
		st = readonlySQLType;
		switch (GetWayNode().Data)
		{
			case 0: 
				switch (GetWayNode().Data)
				{
					case 0: 
						Get();
						nd.AddKeyword(@"BOOL");
						return;
					case 1: 
						Get();
						nd.AddKeyword(@"BOOLEAN");
						return;
					case 2: 
						Get();
						nd.AddKeyword(@"CHAR");
						return;
					case 3: 
						Get();
						nd.AddKeyword(@"BYTE");
						return;
					case 4: 
						Get();
						nd.AddKeyword(@"DATE");
						return;
					case 5: 
						Get();
						nd.AddKeyword(@"DATETIME");
						return;
					case 6: 
						Get();
						nd.AddKeyword(@"FLOAT");
						return;
					case 7: 
						Get();
						nd.AddKeyword(@"DOUBLE");
						return;
					case 8: 
						Get();
						nd.AddKeyword(ResourceStrings.GetInternedString("", 62798));
						return;
					case 9: 
						Get();
						nd.AddKeyword(ResourceStrings.GetInternedString("", 59004));
						return;
					case 10: 
						Get();
						nd.AddKeyword(ResourceStrings.GetInternedString("", 62672));
						return;
					case 11: 
						Get();
						nd.AddKeyword(ResourceStrings.GetInternedString("", 61771));
						return;
					case 12: 
						Get();
						nd.AddKeyword(ResourceStrings.GetInternedString("", 62263));
						return;
					default: 
						throw new Exception(@"SQLParseException");
				}
			case 1: 
				switch (GetWayNode().Data)
				{
					case 0: 
						Get();
						nd.AddKeyword(@"INT");
						break;
					case 1: 
						Get();
						nd.AddKeyword(@"INT4");
						break;
					case 2: 
						Get();
						nd.AddKeyword(@"INT8");
						break;
					case 3: 
						Get();
						nd.AddKeyword(@"INTEGER");
						break;
					case 4: 
						Get();
						nd.AddKeyword(@"SMALLINT");
						break;
					case 5: 
						Get();
						nd.AddKeyword(@"SERIAL");
						break;
					case 6: 
						Get();
						nd.AddKeyword(@"SERIAL8");
						break;
					case 7: 
						Get();
						// This alternative consumes two tokens and records two keywords.
						Get();
						nd.AddKeyword(ResourceStrings.GetInternedString("", 61515));
						nd.AddKeyword(ResourceStrings.GetInternedString("", 62829), true);
						break;
					default: 
						throw new Exception(@"SQLParseException");
				}
				// Optional length suffix. The first two Get calls pass the opening token and move
				// onto the number, so CurrentToken.val is read while it holds the number. The
				// final Get consumes the closing token. For example, an input of INTEGER(8)
				// records INTEGER, "(", 8, ")".
				if (GetWayNode().Data == 1)
				{
					Get();
					Get();
					nd.AddSymbol(@"(");
					nd.AddNumber(CurrentToken.val);
					nd.AddSymbol(@")");
					Get();
				}
				break;
			case 2: 
				switch (GetWayNode().Data)
				{
					case 0: 
						Get();
						nd.AddKeyword(@"DEC");
						break;
					case 1: 
						Get();
						nd.AddKeyword(@"DEC");
						break;
					case 2: 
						Get();
						Get();
						nd.AddKeyword(@"INT4");
						nd.AddKeyword(@"ERIC", true);
						break;
					case 3: 
						Get();
						nd.AddKeyword(@"MONEY");
						break;
					case 4: 
						Get();
						nd.AddKeyword(@"NUMERIC");
						break;
					case 5: 
						Get();
						nd.AddKeyword(@"REAL");
						break;
					case 6: 
						Get();
						nd.AddKeyword(@"SMALLFLOAT");
						break;
					default: 
						throw new Exception(@"SQLParseException");
				}
				// Optional precision, with an optional scale nested inside it. The comma and the
				// second number are recorded only when the inner choice is 1. The ")" symbol is
				// always added before the closing token is consumed.
				if (GetWayNode().Data == 1)
				{
					Get();
					Get();
					nd.AddSymbol(@"(");
					nd.AddNumber(CurrentToken.val);
					if (GetWayNode().Data == 1)
					{
						Get();
						Get();
						nd.AddSymbol(@",");
						nd.AddNumber(CurrentToken.val);
					}
					nd.AddSymbol(@")");
					Get();
				}
				break;
			case 3: 
				switch (GetWayNode().Data)
				{
					case 0: 
						Get();
						nd.AddKeyword(@"MILICHAR");
						break;
					case 1: 
						Get();
						nd.AddKeyword(@"MILITEXT");
						break;
					default: 
						throw new Exception(@"SQLParseException");
				}
				// The second ParseKeywordToken call reuses mnd. The first node has already been
				// added to the list, so overwriting the variable loses nothing.
				AstNode mnd;
				ParseKeywordToken(out mnd);
				nd.AddNode(mnd, true);
				if (GetWayNode().Data == 1)
				{
					Get();
					Get();
					nd.AddSymbol(@"(");
					nd.AddNumber(CurrentToken.val, true);
					nd.AddSymbol(@")");
					Get();
				}
				Get();
				ParseKeywordToken(out mnd);
				// COLLATE is appended after the second ParseKeywordToken call returns but before
				// its node. The token list therefore reads COLLATE followed by that node, then any
				// second optional size.
				nd.AddKeyword(@"COLLATE", true);
				nd.AddNode(mnd, true);
				if (GetWayNode().Data == 1)
				{
					Get();
					Get();
					nd.AddSymbol(@"(");
					nd.AddNumber(CurrentToken.val, true);
					nd.AddSymbol(@")");
					Get();
				}
				break;
			case 4: 
				Get();
				Get();
				nd.AddKeyword(@"CURSOR");
				nd.AddSymbol(@"(");
				AstTokenIdentifier c;
				// At least one identifier and type pair is required. Each further pair is preceded
				// by a consumed token and recorded after a "," symbol. Each field type is parsed
				// by a recursive call to SQLType.
				ParseIdentifier4(out c);
				nd.AddNode(c);
				SQLType e;
				SQLType(out e);
				nd.AddNode(e, true);
				while (GetWayNode().Data == 1)
				{
					Get();
					ParseIdentifier4(out c);
					nd.AddSymbol(@",");
					nd.AddNode(c, true);
					SQLType(out e);
					nd.AddNode(e, true);
				}
				Get();
				nd.AddSymbol(@")");
				break;
			case 5: 
				switch (GetWayNode().Data)
				{
					case 0: 
						Get();
						nd.AddKeyword(@"LIST");
						break;
					case 1: 
						Get();
						nd.AddKeyword(@"MULTISET");
						break;
					case 2: 
						Get();
						nd.AddKeyword(@"SET");
						break;
					default: 
						throw new Exception(@"SQLParseException");
				}
				Get();
				// The element type is parsed before any symbols are added, yet the list still ends
				// as keyword, "(", element type, ")". This is because the node is appended only
				// after the "(" symbol.
				SQLType(out e);
				Get();
				nd.AddSymbol(@"(");
				nd.AddNode(e);
				nd.AddSymbol(@")");
				break;
			default: 
				throw new Exception(@"SQLParseException");
		}
	}

	/// <summary>
	/// Consumes two leading tokens and parses the operand into a. After the operand comes one more
	/// token, then the target type, then the closing token. Only then is a replaced by a cast node
	/// that wraps the original operand and records the target type.
	/// </summary>
	public void ParseCastExpression(out SQLExpressionItem a)
	{
		/* Cast */
		Get();
		Get();
		ParseExpressionItem(out a);
		Get();
		SQLType castType;
		SQLType(out castType);
		Get();
		a = new SQLExpressionCast(SQLContext, a);
		((SQLExpressionTypeCast)a).CastToType = castType;
	}

	public void ParseCaseExpression(out SQLExpressionItem a)
	{
		SQLExpressionCaseFunction readonlyExpression = new SQLExpressionCaseFunction(SQLContext);
		SQLExpressionCaseFunction ret = readonlyExpression;
		/* Case function */
		SQLCaseFunctionItem i;
		Get();
		// Branch 0 is the form with a tested value: the value is parsed, then each test is an
		// expression item compared against it. Branch 1 parses each test with ParseOrExpression as
		// a condition. Both branches require at least one test and result pair. Further pairs are
		// added while the choice is 1.
		switch (GetWayNode().Data)
		{
			case 0: 
				ParseExpressionItem(out readonlyExpression.Value);
				i = new SQLCaseFunctionItem(SQLContext);
				readonlyExpression.Add(i);
				Get();
				ParseExpressionItem(out i.Test);
				Get();
				ParseExpressionItem(out i.Result);
				while (GetWayNode().Data == 1)
				{
					i = new SQLCaseFunctionItem(SQLContext);
					readonlyExpression.Add(i);
					Get();
					ParseExpressionItem(out i.Test);
					Get();
					ParseExpressionItem(out i.Result);
				}
				break;
			case 1: 
				i = new SQLCaseFunctionItem(SQLContext);
				readonlyExpression.Add(i);
				Get();
				ParseOrExpression(out i.Test);
				Get();
				ParseExpressionItem(out i.Result);
				while (GetWayNode().Data == 1)
				{
					i = new SQLCaseFunctionItem(SQLContext);
					readonlyExpression.Add(i);
					Get();
					ParseOrExpression(out i.Test);
					Get();
					ParseExpressionItem(out i.Result);
				}
				break;
			default: 
				throw new Exception(@"SQLParseException");
		}
		// The ELSE part is optional and is parsed only when the choice is 1. Otherwise
		// ElseExpression is left as set by the constructor. The Get that follows consumes the
		// terminating token in either case.
		switch (GetWayNode().Data)
		{
			case 1: 
				Get();
				ParseExpressionItem(out readonlyExpression.ElseExpression);
				break;
		}
		Get();
		a = ret;
	}

	public void ParseConstructorExpression(out SQLExpressionItem a)
	{
		SQLExpressionItem i;
		InformixSQLConctructorExpression readonlyExpression = new InformixSQLConctructorExpression(SQLContext);
		InformixSQLConctructorExpression tf = readonlyExpression;
		/* List constructor */
		switch (GetWayNode().Data)
		{
			// The name stored on the node comes from the branch taken, not from the token text. At
			// least one element expression is required. Further elements are added while the
			// choice is 1, and the closing token is consumed at the end.
			case 0: 
				Get();
				readonlyExpression.Name = @"CURSOR";
				break;
			case 1: 
				Get();
				readonlyExpression.Name = @"LIST";
				break;
			case 2: 
				Get();
				readonlyExpression.Name = @"MULTISET";
				break;
			case 3: 
				Get();
				readonlyExpression.Name = @"SET";
				break;
			default: 
				throw new Exception(@"SQLParseException");
		}
		Get();
		ParseExpressionItem(out i);
		readonlyExpression.Add(i);
		while (GetWayNode().Data == 1)
		{
			Get();
			ParseExpressionItem(out i);
			readonlyExpression.Add(i);
		}
		Get();
		a = tf;
	}

	public void ParseCollectionSubquery(out SQLExpressionItem a)
	{
		/* Multiset subquery */
		InformixSQLCollectionSubquery readonlyExpression = new InformixSQLCollectionSubquery(SQLContext);
		InformixSQLCollectionSubquery tf = readonlyExpression;
		// Two leading tokens are consumed before the sub-select. The name is always MULTISET. The
		// final Get consumes the closing token after the subquery.
		Get();
		Get();
		readonlyExpression.Name = @"MULTISET";
		ParseSubSelectStatement(out readonlyExpression.SubQuery);
		Get();
		a = tf;
	}
}
}
