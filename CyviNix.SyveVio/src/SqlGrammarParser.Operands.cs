/*
 * Builds expression and type nodes for a recursive-descent SQL grammar by reading tokens and
 * attaching the parts it recognises to nodes that share this.SQLContext. Every choice point
 * switches on GetWayNode().Data, and each nested choice calls it again rather than reusing the
 * outer value. Get() reads the next token, and the code then uses CurrentToken.val as the text of
 * the token just read. ParseOperatorPrefix descends into ParseOperand, which hands each operand
 * kind to its own method, and some of those recurse back through ParseExpressionItem. Any
 * unexpected branch index throws System.Exception with the message from resource 63448.
 */
using System;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class SqlGrammarParser : BaseParser
{
	/// <summary>
	/// Handles zero or more prefix operators before an operand, nesting one
	/// SQLExpressionOperatorPrefix per operator.
	/// </summary>
	public void ParseOperatorPrefix(out SQLExpressionItem result)
	{
		switch (this.GetWayNode().Data)
		{
		default:
			throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
		case 0:
			// The three inner branches all read a single token; only the token text, taken from
			// CurrentToken.val below, tells the operators apart.
			switch (this.GetWayNode().Data)
			{
			default:
				throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
			case 0:
				this.Get();
				break;
			case 1:
				this.Get();
				break;
			case 2:
				this.Get();
				break;
			}
			// The node is assigned before the recursive call, so its LExpression field can be
			// filled in place. Two prefix tokens give an outer prefix node whose LExpression is a
			// second prefix node that holds the operand.
			result = new SQLExpressionOperatorPrefix(this.SQLContext, this.CurrentToken.val);
			this.ParseOperatorPrefix(out ((SQLExpressionExpressionItem)result).LExpression);
			return;
		case 1:
			// Recursion stops only through this branch, so every prefix chain ends in exactly one
			// operand.
			this.ParseOperand(out result);
			return;
		}
	}

	/// <summary>
	/// Dispatches on the branch index to the parser for each operand kind and returns the node
	/// through result.
	/// </summary>
	public void ParseOperand(out SQLExpressionItem result)
	{
		switch (this.GetWayNode().Data)
		{
		// Reads the opening token, parses the inner expression, reads the closing token, and then
		// wraps the inner node so the brackets stay in the tree.
		case 0:
			this.Get();
			this.ParseExpressionItem(out result);
			this.Get();
			result = new SQLExpressionBrackets(this.SQLContext, result);
			return;
		default:
			throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
		case 1:
			this.ParseConstant(out result);
			return;
		case 2:
			// The column node is created first and its Column field is filled by reference, as
			// ParseOperatorPrefix does.
			result = new SQLExpressionColumn(this.SQLContext);
			this.ParseObjectColumn(out ((SQLExpressionColumn)result).Column);
			return;
		case 3:
			this.ParseFunctionOrAggregate(out result);
			return;
		case 4:
			// A subquery sits between two single-token reads, and the SQLExpressionSelect is
			// created before those tokens are read.
			result = new SQLExpressionSelect(this.SQLContext);
			this.Get();
			this.ParseSubSelectStatement(out ((SQLExpressionSelect)result).SubQuery);
			this.Get();
			return;
		case 5:
			this.ParseCaseFunction(out result);
			return;
		case 6:
			this.ParseCast(out result);
			return;
		case 7:
			this.ParseKeywordOperandList(out result);
			return;
		case 8:
			this.ParseConcatenationList(out result);
			return;
		case 9:
			this.ParseNotPredicate(out result);
			return;
		case 10:
			this.ParseBuiltinFunctionCall(out result);
			return;
		case 11:
			this.Get();
			// Cases 11 to 13 differ only in the resource string used for Symbol. The token is read
			// before the node is built, so CurrentToken.val is the parameter token itself.
			result = new SQLExpressionParameter(this.SQLContext);
			((SQLExpressionParameter)result).Symbol = new AstTokenSymbol(this.SQLContext, ResourceStrings.GetInternedString("", 60781));
			// The first character of the token is dropped to form the name, so a five-character
			// token yields a four-character Name. A one-character token leaves Name unset.
			if (this.CurrentToken.val.Length > 1)
			{
				((SQLExpressionParameter)result).Name = new AstToken(this.SQLContext, this.CurrentToken.val.Substring(1));
				return;
			}
			return;
		case 12:
			this.Get();
			result = new SQLExpressionParameter(this.SQLContext);
			((SQLExpressionParameter)result).Symbol = new AstTokenSymbol(this.SQLContext, ResourceStrings.GetInternedString("", 60945));
			if (this.CurrentToken.val.Length > 1)
			{
				((SQLExpressionParameter)result).Name = new AstToken(this.SQLContext, this.CurrentToken.val.Substring(1));
				return;
			}
			return;
		case 13:
			this.Get();
			result = new SQLExpressionParameter(this.SQLContext);
			((SQLExpressionParameter)result).Symbol = new AstTokenSymbol(this.SQLContext, ResourceStrings.GetInternedString("", 60750));
			if (this.CurrentToken.val.Length > 1)
			{
				((SQLExpressionParameter)result).Name = new AstToken(this.SQLContext, this.CurrentToken.val.Substring(1));
				return;
			}
			return;
		}
	}

	/// <summary>
	/// Builds a single SQLExpressionConstant and adds exactly one part to it, chosen by the branch
	/// index.
	/// </summary>
	public void ParseConstant(out SQLExpressionItem result)
	{
		// The constant is created before the branch is chosen, so each case only has to add its
		// part to it.
		result = new SQLExpressionConstant(this.SQLContext);
		switch (this.GetWayNode().Data)
		{
		default:
			throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
		case 0:
			this.Get();
			((SQLExpressionConstant)result).AddNumber(this.CurrentToken.val, false, 2);
			return;
		case 1:
			this.Get();
			((SQLExpressionConstant)result).AddNumber(this.CurrentToken.val, false, 2);
			return;
		case 2:
			this.Get();
			((SQLExpressionConstant)result).AddKeyword(ResourceStrings.GetInternedString("", 57850), false, 2);
			return;
		case 3:
			{
				AstTokenString item;
				// String literals are read by ParseStringToken, which reads its own tokens, so no
				// Get() is called here.
				this.ParseStringToken(out item);
				((SQLExpressionConstant)result).Add(item);
				return;
			}
		case 4:
			this.Get();
			((SQLExpressionConstant)result).AddNumber(this.CurrentToken.val, false, 2);
			return;
		case 5:
			this.Get();
			((SQLExpressionConstant)result).AddKeyword(ResourceStrings.GetInternedString("", 62636), false, 2);
			return;
		case 6:
			this.Get();
			((SQLExpressionConstant)result).AddKeyword(ResourceStrings.GetInternedString("", 60598), false, 2);
			return;
		case 7:
			this.Get();
			((SQLExpressionConstant)result).AddKeyword(ResourceStrings.GetInternedString("", 57401), false, 2);
			return;
		case 8:
			this.Get();
			((SQLExpressionConstant)result).AddKeyword(ResourceStrings.GetInternedString("", 62243), false, 2);
			return;
		}
	}

	/// <summary>
	/// Reads a column reference of up to five identifiers, with one separator token read between
	/// each pair.
	/// </summary>
	public void ParseObjectColumn(out SQLObjectColumn result)
	{
		result = new SQLObjectColumn(this.SQLContext);
		AstTokenIdentifier item;
		// Each nested check allows one more leading part, which caps the reference at five
		// identifiers in total.
		if (this.GetWayNode().Data == 1)
		{
			if (this.GetWayNode().Data == 1)
			{
				if (this.GetWayNode().Data == 1)
				{
					if (this.GetWayNode().Data == 1)
					{
						this.ParseIdentifier5(out item);
						// Every part is inserted at index 0, so the list ends up in reverse order
						// of the input. For a.b.c, the steps give [a], then [b,a], then [c,b,a],
						// and the final identifier read is always at index 0.
						result.Insert(0, item);
						this.Get();
					}
					this.ParseIdentifier5(out item);
					result.Insert(0, item);
					this.Get();
				}
				this.ParseIdentifier5(out item);
				result.Insert(0, item);
				this.Get();
			}
			this.ParseIdentifier5(out item);
			result.Insert(0, item);
			this.Get();
		}
		this.ParseIdentifier5(out item);
		result.Insert(0, item);
	}

	/// <summary>
	/// Reads a qualified name and its argument part, then decides between an aggregate node and a
	/// plain function node.
	/// </summary>
	public void ParseFunctionOrAggregate(out SQLExpressionItem result)
	{
		SQLQualifiedName sQLQualifiedName;
		// All is the default prefix and stays unless a Distinct branch is taken below.
		SQLAggregateParamPrefix prefix = SQLAggregateParamPrefix.All;
		this.ParseQualifiedName9(out sQLQualifiedName);
		// Reads the token after the name before the branch is chosen.
		this.Get();
		switch (this.GetWayNode().Data)
		{
		default:
			throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
		// This branch reads one token and builds an aggregate with only Name set. Prefix and
		// Params are left unset, and the name is not checked against the SQLContext tables.
		case 0:
			this.Get();
			result = new SQLExpressionAggregate(this.SQLContext);
			((SQLExpressionAggregate)result).Name = sQLQualifiedName;
			break;
		case 1:
			{
				// The optional prefix keyword is read here. Branch 0 reads it and keeps All, and
				// branch 1 switches the prefix to Distinct.
				if (this.GetWayNode().Data == 1)
				{
					switch (this.GetWayNode().Data)
					{
					default:
						throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
					case 0:
						this.Get();
						break;
					case 1:
						this.Get();
						prefix = SQLAggregateParamPrefix.Distinct;
						break;
					}
				}
				SQLExpressionList sQLExpressionList;
				this.ParseParenExpressionList(out sQLExpressionList);
				// A name becomes an aggregate if any one of the three SQLContext lookups matches,
				// and only then is the parsed prefix kept.
				if (this.SQLContext.IsNameOfPrefixedAggregate(sQLQualifiedName) || this.SQLContext.IsNameOfAggregate(sQLQualifiedName) || this.SQLContext.IsNameOfCustomAggregate(sQLQualifiedName))
				{
					result = new SQLExpressionAggregate(this.SQLContext);
					((SQLExpressionAggregate)result).Name = sQLQualifiedName;
					// AggregateNormalize is passed the Name that has just been stored on the node.
					this.SQLContext.AggregateNormalize(((SQLExpressionAggregate)result).Name);
					((SQLExpressionAggregate)result).Prefix = prefix;
					((SQLExpressionAggregate)result).Params = sQLExpressionList;
				}
				else
				{
					// A prefix parsed for a name that is not an aggregate is dropped, because
					// SQLExpressionFunction gets only Name and Params.
					result = new SQLExpressionFunction(this.SQLContext);
					((SQLExpressionFunction)result).Name = sQLQualifiedName;
					((SQLExpressionFunction)result).Params = sQLExpressionList;
				}
				break;
			}
		}
		// Both branches fall through to this single read of the token that ends the call.
		this.Get();
	}

	/// <summary>
	/// Parses a CASE expression into one SQLExpressionCaseFunction that holds at least one
	/// test/result item, plus an optional else expression.
	/// </summary>
	public void ParseCaseFunction(out SQLExpressionItem result)
	{
		SQLExpressionCaseFunction expressionCaseFunction = new SQLExpressionCaseFunction(this.SQLContext);
		// The node is published through result before its parts are parsed, so its fields can be
		// filled in place by the out calls.
		result = expressionCaseFunction;
		this.Get();
		switch (this.GetWayNode().Data)
		{
		default:
			throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
		case 0:
			// In the form with a leading value, each Test is parsed by ParseExpressionItem, which
			// makes each item a value to compare against.
			this.ParseExpressionItem(out expressionCaseFunction.Value);
			{
				SQLCaseFunctionItem sQLCaseFunctionItem = new SQLCaseFunctionItem(this.SQLContext);
				expressionCaseFunction.Add(sQLCaseFunctionItem);
				this.Get();
				this.ParseExpressionItem(out sQLCaseFunctionItem.Test);
				this.Get();
				this.ParseExpressionItem(out sQLCaseFunctionItem.Result);
				// The first item is parsed unconditionally, then more items are added while the
				// branch index is 1. Each item reads one token before its Test and one before its
				// Result.
				while (this.GetWayNode().Data == 1)
				{
					sQLCaseFunctionItem = new SQLCaseFunctionItem(this.SQLContext);
					expressionCaseFunction.Add(sQLCaseFunctionItem);
					this.Get();
					this.ParseExpressionItem(out sQLCaseFunctionItem.Test);
					this.Get();
					this.ParseExpressionItem(out sQLCaseFunctionItem.Result);
				}
				break;
			}
		case 1:
			{
				SQLCaseFunctionItem sQLCaseFunctionItem = new SQLCaseFunctionItem(this.SQLContext);
				expressionCaseFunction.Add(sQLCaseFunctionItem);
				this.Get();
				// In the form without a leading value, each Test is parsed with ParseOrExpression,
				// so it is a condition, and Value stays unset.
				this.ParseOrExpression(out sQLCaseFunctionItem.Test);
				this.Get();
				this.ParseExpressionItem(out sQLCaseFunctionItem.Result);
				while (this.GetWayNode().Data == 1)
				{
					sQLCaseFunctionItem = new SQLCaseFunctionItem(this.SQLContext);
					expressionCaseFunction.Add(sQLCaseFunctionItem);
					this.Get();
					this.ParseOrExpression(out sQLCaseFunctionItem.Test);
					this.Get();
					this.ParseExpressionItem(out sQLCaseFunctionItem.Result);
				}
				break;
			}
		}
		// The else part is optional and, when present, is one expression read after a single
		// token.
		if (this.GetWayNode().Data == 1)
		{
			this.Get();
			this.ParseExpressionItem(out expressionCaseFunction.ElseExpression);
		}
		// Reads the token that ends the CASE expression, whether or not an else part was present.
		this.Get();
	}

	/// <summary>
	/// Parses a cast. Two tokens are read before the operand, one between the operand and the
	/// target type, and one at the end.
	/// </summary>
	public void ParseCast(out SQLExpressionItem result)
	{
		SQLExpressionCast expressionCast = new SQLExpressionCast(this.SQLContext);
		result = expressionCast;
		this.Get();
		this.Get();
		this.ParseExpressionItem(out expressionCast.LExpression);
		this.Get();
		// The target type is parsed by SQLType, so either a user type or a standard type is
		// accepted.
		this.SQLType(out expressionCast.CastToType);
		this.Get();
	}

	/// <summary>
	/// The four methods from here on build a flat SQLExpressionNodeList of literal pieces instead
	/// of typed child nodes. Each one wraps its pieces in the same opening and closing resource
	/// symbols.
	/// </summary>
	public void ParseKeywordOperandList(out SQLExpressionItem result)
	{
		SQLExpressionNodeList sQLExpressionNodeList = new SQLExpressionNodeList(this.SQLContext);
		result = sQLExpressionNodeList;
		AstNodeWithList astNodeWithList = new AstNodeWithList(this.SQLContext);
		sQLExpressionNodeList.Items = astNodeWithList;
		this.Get();
		// The opening symbol is appended after the first token is read, and the keyword text comes
		// from resources, not from the token.
		astNodeWithList.Symbol(ResourceStrings.GetInternedString("", 62645));
		switch (this.GetWayNode().Data)
		{
		default:
			throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
		case 0:
			this.Get();
			astNodeWithList.Builtin(ResourceStrings.GetInternedString("", 61627));
			break;
		case 1:
			this.Get();
			astNodeWithList.Builtin(ResourceStrings.GetInternedString("", 59550));
			break;
		case 2:
			this.Get();
			astNodeWithList.Builtin(ResourceStrings.GetInternedString("", 61541));
			break;
		}
		this.Get();
		// The operand token text is appended as-is after a space, so its value is not checked or
		// converted.
		astNodeWithList.Space().String_(this.CurrentToken.val);
		this.Get();
		astNodeWithList.Symbol(ResourceStrings.GetInternedString("", 60328));
	}

	/// <summary>
	/// Follows the same layout as ParseKeywordOperandList but has a single fixed builtin keyword
	/// instead of a choice of three.
	/// </summary>
	public void ParseConcatenationList(out SQLExpressionItem result)
	{
		SQLExpressionNodeList sQLExpressionNodeList = new SQLExpressionNodeList(this.SQLContext);
		result = sQLExpressionNodeList;
		AstNodeWithList astNodeWithList = new AstNodeWithList(this.SQLContext);
		sQLExpressionNodeList.Items = astNodeWithList;
		this.Get();
		astNodeWithList.Symbol(ResourceStrings.GetInternedString("", 62645));
		this.Get();
		astNodeWithList.Builtin(ResourceStrings.GetInternedString("", 60304));
		this.Get();
		astNodeWithList.Space().String_(this.CurrentToken.val);
		this.Get();
		astNodeWithList.Symbol(ResourceStrings.GetInternedString("", 60328));
	}

	/// <summary>
	/// Builds a node list whose single child is either a parsed function call or a bare identifier,
	/// chosen by the branch index.
	/// </summary>
	public void ParseNotPredicate(out SQLExpressionItem result)
	{
		SQLExpressionNodeList sQLExpressionNodeList = new SQLExpressionNodeList(this.SQLContext);
		result = sQLExpressionNodeList;
		AstNodeWithList astNodeWithList = new AstNodeWithList(this.SQLContext);
		sQLExpressionNodeList.Items = astNodeWithList;
		this.Get();
		astNodeWithList.Symbol(ResourceStrings.GetInternedString("", 62645));
		// An optional token adds one extra symbol before the builtin keyword.
		if (this.GetWayNode().Data == 1)
		{
			this.Get();
			astNodeWithList.Symbol(ResourceStrings.GetInternedString("", 59921));
		}
		this.Get();
		astNodeWithList.Builtin(ResourceStrings.GetInternedString("", 57472)).Space();
		switch (this.GetWayNode().Data)
		{
		default:
			throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
		case 0:
			{
				SQLExpressionItem item;
				// Unlike the other node-list builders, this method adds parsed nodes to the list,
				// so later stages see a structured child.
				this.ParseFunctionOrAggregate(out item);
				astNodeWithList.Add(item);
				break;
			}
		case 1:
			{
				AstTokenIdentifier item2;
				this.ParseIdentifier5(out item2);
				astNodeWithList.Add(item2);
				break;
			}
		}
		this.Get();
		astNodeWithList.Symbol(ResourceStrings.GetInternedString("", 60328));
	}

	/// <summary>
	/// Builds a node list around one call parsed by ParseFunctionOrAggregate, so the child can be
	/// either an aggregate or a plain function.
	/// </summary>
	public void ParseBuiltinFunctionCall(out SQLExpressionItem result)
	{
		SQLExpressionNodeList sQLExpressionNodeList = new SQLExpressionNodeList(this.SQLContext);
		result = sQLExpressionNodeList;
		AstNodeWithList astNodeWithList = new AstNodeWithList(this.SQLContext);
		sQLExpressionNodeList.Items = astNodeWithList;
		this.Get();
		astNodeWithList.Symbol(ResourceStrings.GetInternedString("", 62645));
		this.Get();
		astNodeWithList.Builtin(ResourceStrings.GetInternedString("", 60012)).Space();
		SQLExpressionItem item;
		this.ParseFunctionOrAggregate(out item);
		astNodeWithList.Add(item);
		this.Get();
		astNodeWithList.Symbol(ResourceStrings.GetInternedString("", 60328));
	}

	/// <summary>
	/// A user type is a qualified name stored as the TypeName of an SQLTypeUser.
	/// </summary>
	public void ParseUserType(out SQLType result)
	{
		result = new SQLTypeUser(this.SQLContext);
		this.ParseQualifiedName9(out ((SQLTypeUser)result).TypeName);
	}

	/// <summary>
	/// Reads a dotted name of any length, with each part inserted at index 0, which gives the same
	/// reversed order as ParseObjectColumn but with no cap on the count.
	/// </summary>
	public void ParseQualifiedName9(out SQLQualifiedName result)
	{
		result = new SQLQualifiedName(this.SQLContext);
		AstTokenIdentifier item;
		// Each loop pass reads a part and then the separator token after it, so the last part is
		// read outside the loop with no separator.
		while (this.GetWayNode().Data == 1)
		{
			this.ParseIdentifier5(out item);
			this.Get();
			result.Insert(0, item);
		}
		this.ParseIdentifier5(out item);
		result.Insert(0, item);
	}

	/// <summary>
	/// Returns either a user type or a standard type whose keywords and symbols are fixed resource
	/// strings, with numbers copied from the token text.
	/// </summary>
	public void SQLType(out SQLType st)
	{
		// The first branch index is read once into data, and the switch below reads the next one.
		int data = this.GetWayNode().Data;
		if (data == 0)
		{
			this.ParseUserType(out st);
			return;
		}
		if (data != 1)
		{
			throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
		}
		// The standard type's token list is attached before it is filled, so returning from any
		// branch leaves st complete.
		SQLTypeStandard sQLTypeStandard = new SQLTypeStandard(this.SQLContext);
		AstNodeWithList astNodeWithList = new AstNodeWithList(this.SQLContext);
		sQLTypeStandard.Tokens = astNodeWithList;
		st = sQLTypeStandard;
		switch (this.GetWayNode().Data)
		{
		case 0:
			switch (this.GetWayNode().Data)
			{
			case 0:
				this.Get();
				astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 61852));
				return;
			case 1:
				this.Get();
				astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 61125));
				return;
			case 2:
				this.Get();
				astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 57705));
				return;
			case 3:
				this.Get();
				astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 61470));
				return;
			case 4:
				// This branch reads two tokens and records two keywords, the second with the true
				// flag.
				this.Get();
				this.Get();
				astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 61515));
				astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 62829), true);
				return;
			default:
				throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
			}
		case 1:
			switch (this.GetWayNode().Data)
			{
			case 0:
				switch (this.GetWayNode().Data)
				{
				case 0:
					this.Get();
					astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 59671));
					break;
				case 1:
					this.Get();
					astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 59195));
					break;
				default:
					throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
				}
				break;
			case 1:
				this.Get();
				astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 59830));
				break;
			default:
				throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
			}
			// The optional size is read as two tokens, then a number, then one more token, and is
			// recorded as symbol, number, symbol.
			if (this.GetWayNode().Data == 1)
			{
				this.Get();
				this.Get();
				astNodeWithList.AddSymbol(ResourceStrings.GetInternedString("", 57973));
				astNodeWithList.AddNumber(this.CurrentToken.val);
				astNodeWithList.AddSymbol(ResourceStrings.GetInternedString("", 62372));
				this.Get();
			}
			return;
		case 2:
			switch (this.GetWayNode().Data)
			{
			case 0:
				this.Get();
				astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 60655));
				break;
			case 1:
				this.Get();
				astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 59214));
				break;
			case 2:
				this.Get();
				astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 57387));
				break;
			default:
				throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
			}
			if (this.GetWayNode().Data == 1)
			{
				this.Get();
				this.Get();
				astNodeWithList.AddSymbol(ResourceStrings.GetInternedString("", 57973));
				astNodeWithList.AddNumber(this.CurrentToken.val);
				// A second number is allowed only in this group, so one number gives symbol,
				// number, symbol and two numbers give symbol, number, symbol, number, symbol.
				if (this.GetWayNode().Data == 1)
				{
					this.Get();
					this.Get();
					astNodeWithList.AddSymbol(ResourceStrings.GetInternedString("", 62373));
					astNodeWithList.AddNumber(this.CurrentToken.val);
				}
				astNodeWithList.AddSymbol(ResourceStrings.GetInternedString("", 62372));
				this.Get();
			}
			return;
		default:
			throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}
}
}
