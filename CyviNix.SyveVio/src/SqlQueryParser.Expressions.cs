/*
 * Builds SQL expression syntax trees by recursive descent. Each method writes its result into an
 * out parameter, except ParseOverClause, which appends to a list node it is given. Each method
 * picks its branch from GetWayNode().Data and throws an Exception with the same resource message
 * when that value matches no case. ParseDisjunction calls ParseConjunction, which calls
 * ParsePrefixExpression, which ends in ParsePrimaryExpression; that method dispatches to the
 * constant, column, call, CASE and other sub-parsers. Every node is built with the shared
 * SQLContext, and t.val is read only after a Get() call.
 */
using System;
namespace CyviNix.SyveVio
{

internal partial class SqlQueryParser : CyviNix.SyveVio.BaseParser
{
	/// <summary>
	/// The node is assigned to a before any parsing, and its four bounds are filled in place
	/// through out fields. The Get() calls between the ReadExpressionItem calls must keep their
	/// count and order, including the run of three between the left pair and the right pair, or the
	/// bounds would be read from the wrong position.
	/// </summary>
	public void ParseOverlapsPredicate(out CyviNix.SyveVio.SQLExpressionItem a)
	{
		CyviNix.SyveVio.SQLExpressionOverlaps sQLExpressionOverlaps = new CyviNix.SyveVio.SQLExpressionOverlaps(SQLContext);
		a = sQLExpressionOverlaps;
		Get();
		ReadExpressionItem(out sQLExpressionOverlaps.LeftBegin);
		Get();
		ReadExpressionItem(out sQLExpressionOverlaps.LeftEnd);
		Get();
		Get();
		Get();
		ReadExpressionItem(out sQLExpressionOverlaps.RightBegin);
		Get();
		ReadExpressionItem(out sQLExpressionOverlaps.RightEnd);
		Get();
	}

	/// <summary>
	/// Builds a left-leaning chain. For x op y op z it parses x first, then each loop pass makes
	/// the tree so far the left side of a new SQLExpressionOperatorBinary and parses the next
	/// operand into its RExpression. The result is ((x op y) op z).
	/// </summary>
	public void ParseDisjunction(out CyviNix.SyveVio.SQLExpressionItem a)
	{
		ParseConjunction(out a);
		while (GetWayNode().Data == 1)
		{
			switch (GetWayNode().Data)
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
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
			// The operator node takes its text from t.val after the switch's Get(), so the switch
			// must run before this line.
			CyviNix.SyveVio.SQLOperator pToken = new CyviNix.SyveVio.SQLOperator(SQLContext, t.val);
			a = new CyviNix.SyveVio.SQLExpressionOperatorBinary(SQLContext, a, pToken);
			// The cast holds because a was replaced by the binary node on the line above; the out
			// argument fills RExpression on that node directly.
			ParseConjunction(out ((CyviNix.SyveVio.SQLExpressionOperatorBinary)a).RExpression);
		}
	}

	/// <summary>
	/// Has the same loop shape as ParseDisjunction but with ParsePrefixExpression operands. Each
	/// operand that ParseDisjunction combines is therefore a whole chain built here, so these
	/// operators group more tightly.
	/// </summary>
	public void ParseConjunction(out CyviNix.SyveVio.SQLExpressionItem a)
	{
		ParsePrefixExpression(out a);
		while (GetWayNode().Data == 1)
		{
			switch (GetWayNode().Data)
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
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
			CyviNix.SyveVio.SQLOperator pToken = new CyviNix.SyveVio.SQLOperator(SQLContext, t.val);
			a = new CyviNix.SyveVio.SQLExpressionOperatorBinary(SQLContext, a, pToken);
			ParsePrefixExpression(out ((CyviNix.SyveVio.SQLExpressionOperatorBinary)a).RExpression);
		}
	}

	/// <summary>
	/// Either hands off to ParsePrimaryExpression (selector 1) or builds a prefix operator node
	/// from t.val and recurses for its operand. Stacked prefixes therefore nest: two prefixes
	/// before x give prefix(prefix(x)).
	/// </summary>
	public void ParsePrefixExpression(out CyviNix.SyveVio.SQLExpressionItem a)
	{
		int data;
		switch (GetWayNode().Data)
		{
		case 0:
			data = GetWayNode().Data;
			break;
		case 1:
			ParsePrimaryExpression(out a);
			return;
		default:
			throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
		switch (data)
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
			throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
		a = new CyviNix.SyveVio.SQLExpressionOperatorPrefix(SQLContext, t.val);
		// The operand is stored in LExpression through the base type SQLExpressionExpressionItem,
		// to which the new prefix node is cast.
		ParsePrefixExpression(out ((CyviNix.SyveVio.SQLExpressionExpressionItem)a).LExpression);
	}

	/// <summary>
	/// The selector value alone decides which kind of primary node is built. Cases 0, 2, 4 and 18
	/// to 20 build nodes inline; the others delegate to a sub-parser that assigns a itself.
	/// </summary>
	public void ParsePrimaryExpression(out CyviNix.SyveVio.SQLExpressionItem a)
	{
		switch (GetWayNode().Data)
		{
		case 0:
			// The inner expression is wrapped in SQLExpressionBrackets after the closing Get(), so
			// the brackets node owns the full parsed inner tree.
			Get();
			ReadExpressionItem(out a);
			Get();
			a = new CyviNix.SyveVio.SQLExpressionBrackets(SQLContext, a);
			break;
		case 1:
			ParseConstantExpression(out a);
			break;
		case 2:
			a = new CyviNix.SyveVio.SQLExpressionColumn(SQLContext);
			ParseColumnName(out ((CyviNix.SyveVio.SQLExpressionColumn)a).Column);
			break;
		case 3:
		{
			// If the selector after the call is 1, the call node becomes the first entry of a
			// fresh AstNodeWithList, followed by a space. That list is attached to a new
			// SQLExpressionAnalytic, which replaces a, and ParseOverClause appends the rest to the
			// same list. Otherwise a stays the plain call node.
			ParseAggregateOrFunctionCall(out a);
			if (GetWayNode().Data != 1)
			{
				break;
			}
			CyviNix.SyveVio.SQLExpressionAnalytic sQLExpressionAnalytic = new CyviNix.SyveVio.SQLExpressionAnalytic(SQLContext);
			CyviNix.SyveVio.AstNodeWithList astNodeWithList2 = new CyviNix.SyveVio.AstNodeWithList(SQLContext);
                        sQLExpressionAnalytic.Items = astNodeWithList2;
			astNodeWithList2.Add(a);
			astNodeWithList2.Space();
			a = sQLExpressionAnalytic;
			ParseOverClause(astNodeWithList2);
			return;
		}
		case 4:
			// The subquery node is created before the Get() so that ReadSubSelectStatement can
			// write SubQuery straight into it.
			a = new CyviNix.SyveVio.SQLExpressionSelect(SQLContext);
			Get();
			ReadSubSelectStatement(out ((CyviNix.SyveVio.SQLExpressionSelect)a).SubQuery);
			Get();
			break;
		case 5:
			ParseCaseExpression(out a);
			break;
		case 6:
			ParseCastExpression(out a);
			break;
		case 7:
			ParseExtractExpression(out a);
			break;
		case 8:
			ParseSubstringFunction(out a);
			break;
		case 9:
			ParseCharacterSetSpec(out a);
			break;
		case 10:
			ParseNamedNodeList(out a);
			break;
		case 11:
			ParseFunctionArgumentList(out a);
			break;
		case 12:
			ParseAsOperand(out a);
			break;
		case 13:
			ParseLikeClause(out a);
			break;
		case 14:
			ParseBetweenPredicate(out a);
			break;
		case 15:
			ParseInPredicate(out a);
			break;
		case 16:
			ParseCaseExpression2(out a);
			break;
		case 17:
			ParseInListPredicate(out a);
			break;
		case 18:
			// Cases 18 to 20 differ only in the symbol string. A Name is set only when t.val is
			// longer than one character, and it takes everything after the first character. A
			// four-character value yields a three-character name; a one-character value leaves
			// Name unset.
			Get();
			a = new CyviNix.SyveVio.SQLExpressionParameter(SQLContext);
			((CyviNix.SyveVio.SQLExpressionParameter)a).Symbol = new CyviNix.SyveVio.AstTokenSymbol(SQLContext, ResourceStrings.GetInternedString("", 60781));
			if (t.val.Length <= 1)
			{
				break;
			}
			((CyviNix.SyveVio.SQLExpressionParameter)a).Name = new CyviNix.SyveVio.AstToken(SQLContext, t.val.Substring(1));
			break;
		case 19:
			Get();
			a = new CyviNix.SyveVio.SQLExpressionParameter(SQLContext);
			((CyviNix.SyveVio.SQLExpressionParameter)a).Symbol = new CyviNix.SyveVio.AstTokenSymbol(SQLContext, ResourceStrings.GetInternedString("", 60945));
			if (t.val.Length <= 1)
			{
				break;
			}
			((CyviNix.SyveVio.SQLExpressionParameter)a).Name = new CyviNix.SyveVio.AstToken(SQLContext, t.val.Substring(1));
			break;
		case 20:
			Get();
			a = new CyviNix.SyveVio.SQLExpressionParameter(SQLContext);
			((CyviNix.SyveVio.SQLExpressionParameter)a).Symbol = new CyviNix.SyveVio.AstTokenSymbol(SQLContext, ResourceStrings.GetInternedString("", 60750));
			if (t.val.Length <= 1)
			{
				break;
			}
			((CyviNix.SyveVio.SQLExpressionParameter)a).Name = new CyviNix.SyveVio.AstToken(SQLContext, t.val.Substring(1));
			break;
		default:
			throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	/// <summary>
	/// a gets a new SQLExpressionConstant before dispatch, so every case adds parts to that same
	/// node, including case 7 through AppendKeywordConstant. Cases 0 and 1 keep t.val as a number,
	/// and case 3 keeps the parsed string token. The other cases record a fixed keyword or builtin
	/// string, plus a string token or qualified name in cases 4 to 6 and 14.
	/// </summary>
	public void ParseConstantExpression(out CyviNix.SyveVio.SQLExpressionItem a)
	{
		a = new CyviNix.SyveVio.SQLExpressionConstant(SQLContext);
		switch (GetWayNode().Data)
		{
		case 0:
			Get();
			((CyviNix.SyveVio.SQLExpressionConstant)a).AddNumber(t.val, false, 2);
			return;
		case 1:
			Get();
			((CyviNix.SyveVio.SQLExpressionConstant)a).AddNumber(t.val, false, 2);
			return;
		case 2:
			Get();
			((CyviNix.SyveVio.SQLExpressionConstant)a).AddKeyword(ResourceStrings.GetInternedString("", 57850), false, 2);
			return;
		case 3:
		{
			CyviNix.SyveVio.AstTokenString pNode2;
			// A bare string token is added alone, with no keyword or space before it.
			ParseStringToken(out pNode2);
			((CyviNix.SyveVio.SQLExpressionConstant)a).Add(pNode2);
			return;
		}
		case 4:
		{
			// Cases 4 to 6 add three parts in this order: a fixed keyword, a space, then the
			// string token parsed after the Get().
			Get();
			CyviNix.SyveVio.AstTokenString pNode2;
			ParseStringToken(out pNode2);
			((CyviNix.SyveVio.SQLExpressionConstant)a).AddKeyword(ResourceStrings.GetInternedString("", 62798), false, 2);
			((CyviNix.SyveVio.SQLExpressionConstant)a).AddSpace(2);
			((CyviNix.SyveVio.SQLExpressionConstant)a).Add(pNode2);
			return;
		}
		case 5:
		{
			Get();
			CyviNix.SyveVio.AstTokenString pNode2;
			ParseStringToken(out pNode2);
			((CyviNix.SyveVio.SQLExpressionConstant)a).AddKeyword(ResourceStrings.GetInternedString("", 59705), false, 2);
			((CyviNix.SyveVio.SQLExpressionConstant)a).AddSpace(2);
			((CyviNix.SyveVio.SQLExpressionConstant)a).Add(pNode2);
			return;
		}
		case 6:
		{
			Get();
			CyviNix.SyveVio.AstTokenString pNode2;
			ParseStringToken(out pNode2);
			((CyviNix.SyveVio.SQLExpressionConstant)a).AddKeyword(ResourceStrings.GetInternedString("", 59636), false, 2);
			((CyviNix.SyveVio.SQLExpressionConstant)a).AddSpace(2);
			((CyviNix.SyveVio.SQLExpressionConstant)a).Add(pNode2);
			return;
		}
		case 7:
			AppendKeywordConstant(a);
			return;
		case 8:
			Get();
			((CyviNix.SyveVio.SQLExpressionConstant)a).AddKeyword(ResourceStrings.GetInternedString("", 61645), false, 2);
			return;
		case 9:
			Get();
			((CyviNix.SyveVio.SQLExpressionConstant)a).AddKeyword(ResourceStrings.GetInternedString("", 58449), false, 2);
			return;
		case 10:
			Get();
			((CyviNix.SyveVio.SQLExpressionConstant)a).AddKeyword(ResourceStrings.GetInternedString("", 63003), false, 2);
			return;
		case 11:
			Get();
			((CyviNix.SyveVio.SQLExpressionConstant)a).AddBuiltin(ResourceStrings.GetInternedString("", 61304), false, 2);
			return;
		case 12:
			Get();
			((CyviNix.SyveVio.SQLExpressionConstant)a).AddBuiltin(ResourceStrings.GetInternedString("", 60970), false, 2);
			return;
		case 13:
			Get();
			((CyviNix.SyveVio.SQLExpressionConstant)a).AddBuiltin(ResourceStrings.GetInternedString("", 62246), false, 2);
			return;
		case 14:
		{
			// The qualified name is parsed first, but the builtin part is added before it, so the
			// builtin still comes first in the constant.
			Get();
			CyviNix.SyveVio.SQLQualifiedName sQLQualifiedName2;
			ParseQualifiedName6(out sQLQualifiedName2);
			((CyviNix.SyveVio.SQLExpressionConstant)a).AddBuiltin(ResourceStrings.GetInternedString("", 62524), false, 2);
			((CyviNix.SyveVio.SQLExpressionConstant)a).Add(sQLQualifiedName2);
			return;
		}
		case 15:
			Get();
			((CyviNix.SyveVio.SQLExpressionConstant)a).AddBuiltin(ResourceStrings.GetInternedString("", 60598), false, 2);
			return;
		case 16:
			Get();
			((CyviNix.SyveVio.SQLExpressionConstant)a).AddBuiltin(ResourceStrings.GetInternedString("", 57401), false, 2);
			return;
		case 17:
			Get();
			((CyviNix.SyveVio.SQLExpressionConstant)a).AddBuiltin(ResourceStrings.GetInternedString("", 62243), false, 2);
			return;
		case 18:
			Get();
			((CyviNix.SyveVio.SQLExpressionConstant)a).AddBuiltin(ResourceStrings.GetInternedString("", 61405), false, 2);
			return;
		case 19:
			Get();
			((CyviNix.SyveVio.SQLExpressionConstant)a).AddBuiltin(ResourceStrings.GetInternedString("", 60590), false, 2);
			return;
		case 20:
			Get();
			((CyviNix.SyveVio.SQLExpressionConstant)a).AddBuiltin(ResourceStrings.GetInternedString("", 63700), false, 2);
			return;
		case 21:
			Get();
			((CyviNix.SyveVio.SQLExpressionConstant)a).AddBuiltin(ResourceStrings.GetInternedString("", 59648), false, 2);
			return;
		case 22:
			Get();
			((CyviNix.SyveVio.SQLExpressionConstant)a).AddBuiltin(ResourceStrings.GetInternedString("", 58312), false, 2);
			return;
		case 23:
			Get();
			((CyviNix.SyveVio.SQLExpressionConstant)a).AddBuiltin(ResourceStrings.GetInternedString("", 61464), false, 2);
			return;
		case 24:
			Get();
			((CyviNix.SyveVio.SQLExpressionConstant)a).AddBuiltin(ResourceStrings.GetInternedString("", 57659), false, 2);
			return;
		case 25:
			Get();
			((CyviNix.SyveVio.SQLExpressionConstant)a).AddBuiltin(ResourceStrings.GetInternedString("", 61386), false, 2);
			return;
		default:
			throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	/// <summary>
	/// Reads up to five identifiers, one for each nested level whose selector is 1 plus the final
	/// one. Each identifier except the last is followed by a Get(). Every identifier is inserted at
	/// index 0, so the column holds them in reverse reading order: reading x, y, z leaves z, y, x.
	/// </summary>
	public void ParseColumnName(out CyviNix.SyveVio.SQLObjectColumn a)
	{
		a = new CyviNix.SyveVio.SQLObjectColumn(SQLContext);
		CyviNix.SyveVio.AstTokenIdentifier pNode2;
		if (GetWayNode().Data == 1)
		{
			if (GetWayNode().Data == 1)
			{
				if (GetWayNode().Data == 1)
				{
					if (GetWayNode().Data == 1)
					{
						ReadIdentifier(out pNode2);
						a.Insert(0, pNode2);
						Get();
					}
					ReadIdentifier(out pNode2);
					a.Insert(0, pNode2);
					Get();
				}
				ReadIdentifier(out pNode2);
				a.Insert(0, pNode2);
				Get();
			}
			ReadIdentifier(out pNode2);
			a.Insert(0, pNode2);
			Get();
		}
		ReadIdentifier(out pNode2);
		a.Insert(0, pNode2);
	}

	/// <summary>
	/// The name comes from ParseBuiltinType or ParseQualifiedName6. Selector 0 yields an aggregate
	/// with no params and the default prefix. Selector 1 parses params, and the node becomes a
	/// SQLExpressionFunction only if all three SQLContext aggregate checks on the name are false;
	/// otherwise it becomes an aggregate.
	/// </summary>
	public void ParseAggregateOrFunctionCall(out CyviNix.SyveVio.SQLExpressionItem a)
	{
		// The prefix stays at the enum's default unless the inner switch takes its Distinct case.
		CyviNix.SyveVio.SQLAggregateParamPrefix sQLAggregateParamPrefix = default(CyviNix.SyveVio.SQLAggregateParamPrefix);
		CyviNix.SyveVio.SQLQualifiedName pName;
		CyviNix.SyveVio.SQLExpressionList pParams;
		int data = GetWayNode().Data;
		if (data == 0)
		{
			ParseBuiltinType(out pName);
		}
		else if (data == 1)
		{
			ParseQualifiedName6(out pName);
		}
		else
		{
			throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
		Get();
		switch (GetWayNode().Data)
		{
		case 0:
		{
			Get();
			CyviNix.SyveVio.SQLExpressionAggregate sQLExpressionAggregate = new CyviNix.SyveVio.SQLExpressionAggregate(SQLContext);
			sQLExpressionAggregate.Name = pName;
			a = sQLExpressionAggregate;
			break;
		}
		case 1:
			if (GetWayNode().Data == 1)
			{
				switch (GetWayNode().Data)
				{
				case 0:
					Get();
					break;
				case 1:
					Get();
					sQLAggregateParamPrefix = CyviNix.SyveVio.SQLAggregateParamPrefix.Distinct;
					break;
				default:
					throw new Exception(ResourceStrings.GetInternedString("", 63448));
				}
			}
			ParseFunctionParams(out pParams);
			if (!SQLContext.IsNameOfPrefixedAggregate(pName) && !SQLContext.IsNameOfAggregate(pName) && !SQLContext.IsNameOfCustomAggregate(pName))
			{
				CyviNix.SyveVio.SQLExpressionFunction sQLExpressionFunction = new CyviNix.SyveVio.SQLExpressionFunction(SQLContext);
				sQLExpressionFunction.Name = pName;
				a = sQLExpressionFunction;
				sQLExpressionFunction.Params = pParams;
			}
			else
			{
				CyviNix.SyveVio.SQLExpressionAggregate sQLExpressionAggregate = new CyviNix.SyveVio.SQLExpressionAggregate(SQLContext);
				sQLExpressionAggregate.Name = pName;
				a = sQLExpressionAggregate;
				// AggregateNormalize receives the same Name object just stored on the node, so any
				// change it makes is seen through the node.
				SQLContext.AggregateNormalize(((CyviNix.SyveVio.SQLExpressionAggregate)a).Name);
				((CyviNix.SyveVio.SQLExpressionAggregate)a).Prefix = sQLAggregateParamPrefix;
				((CyviNix.SyveVio.SQLExpressionAggregate)a).Params = pParams;
			}
			break;
		default:
			throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
		// This closing Get() runs for both the aggregate and the function branch.
		Get();
	}

	/// <summary>
	/// Appends to the caller's list instead of returning a node, so the order of the Add calls is
	/// the order of the output parts. An optional leading block with three Get() calls adds two
	/// keywords, a symbol, an order-by clause and a closing symbol before the main part.
	/// </summary>
	public void ParseOverClause(CyviNix.SyveVio.AstNodeWithList a)
	{
		CyviNix.SyveVio.SQLExpressionItem pNode2;
		CyviNix.SyveVio.SQLOrderByClause pNode4;
		if (GetWayNode().Data == 1)
		{
			Get();
			Get();
			Get();
			a.Keyword(ResourceStrings.GetInternedString("", 62655)).AddSpace(2);
			a.Keyword(ResourceStrings.GetInternedString("", 57533)).AddSpace(2);
			a.Symbol(ResourceStrings.GetInternedString("", 57973));
			ReadOrderByClause(out pNode4);
			a.AddKeyword(ResourceStrings.GetInternedString("", 62512), false, 2);
			a.AddKeyword(ResourceStrings.GetInternedString("", 63667), true, 2);
			a.AddSpace(2);
			a.Add(pNode4);
			Get();
			a.Symbol(ResourceStrings.GetInternedString("", 62372)).AddSpace(2);
		}
		Get();
		a.AddKeyword(ResourceStrings.GetInternedString("", 57466), false, 2);
		a.AddSpace(2);
		Get();
		a.AddSymbol(ResourceStrings.GetInternedString("", 57973), false, 2);
		// These flags only choose separators. A space goes before the order-by part when a
		// partition part came first. A Space() goes before ParseDistinctOption when either part
		// came first.
		bool hasPartitionBy = false;
		bool hasOrderBy = false;
		if (GetWayNode().Data == 1)
		{
			Get();
			hasPartitionBy = true;
			a.AddKeyword(ResourceStrings.GetInternedString("", 58367), false, 2);
			a.AddSpace(2);
			Get();
			a.AddKeyword(ResourceStrings.GetInternedString("", 63667), false, 2);
			a.AddSpace(2);
			ReadExpressionItem(out pNode2);
			a.Add(pNode2);
			// Each further partition expression is preceded by a separator symbol and a space, so
			// n expressions give n-1 separators.
			while (GetWayNode().Data == 1)
			{
				Get();
				ReadExpressionItem(out pNode2);
				a.AddSymbol(ResourceStrings.GetInternedString("", 62373), false, 2);
				a.AddSpace(2);
				a.Add(pNode2);
			}
		}
		if (GetWayNode().Data == 1)
		{
			hasOrderBy = true;
			if (hasPartitionBy)
			{
				a.AddSpace(2);
			}
			ReadOrderByClause(out pNode4);
			a.AddKeyword(ResourceStrings.GetInternedString("", 62512), false, 2);
			a.AddKeyword(ResourceStrings.GetInternedString("", 63667), true, 2);
			a.AddSpace(2);
			a.Add(pNode4);
		}
		if (GetWayNode().Data == 1)
		{
			if (hasOrderBy || hasPartitionBy)
			{
				a.Space();
			}
			ParseDistinctOption(a);
		}
		// The main part ends with the same closing resource string that ends the optional leading
		// block.
		Get();
		a.AddSymbol(ResourceStrings.GetInternedString("", 62372), false, 2);
	}

	/// <summary>
	/// Case 0 reads a Value, then test/result pairs whose tests are plain expressions. Case 1 has
	/// no Value and reads each test with ReadWhereCondition. Each SQLCaseFunctionItem is added to
	/// caseFunction before its fields are filled through out arguments, and either branch creates
	/// at least one item.
	/// </summary>
	public void ParseCaseExpression(out CyviNix.SyveVio.SQLExpressionItem a)
	{
		CyviNix.SyveVio.SQLExpressionCaseFunction caseFunction = new CyviNix.SyveVio.SQLExpressionCaseFunction(SQLContext);
		a = caseFunction;
		Get();
		CyviNix.SyveVio.SQLCaseFunctionItem caseItem;
		switch (GetWayNode().Data)
		{
		case 0:
			ReadExpressionItem(out caseFunction.Value);
			caseItem = new CyviNix.SyveVio.SQLCaseFunctionItem(SQLContext);
			caseFunction.Add(caseItem);
			Get();
			ReadExpressionItem(out caseItem.Test);
			Get();
			ReadExpressionItem(out caseItem.Result);
			while (GetWayNode().Data == 1)
			{
				caseItem = new CyviNix.SyveVio.SQLCaseFunctionItem(SQLContext);
				caseFunction.Add(caseItem);
				Get();
				ReadExpressionItem(out caseItem.Test);
				Get();
				ReadExpressionItem(out caseItem.Result);
			}
			break;
		case 1:
			caseItem = new CyviNix.SyveVio.SQLCaseFunctionItem(SQLContext);
			caseFunction.Add(caseItem);
			Get();
			ReadWhereCondition(out caseItem.Test);
			Get();
			ReadExpressionItem(out caseItem.Result);
			while (GetWayNode().Data == 1)
			{
				caseItem = new CyviNix.SyveVio.SQLCaseFunctionItem(SQLContext);
				caseFunction.Add(caseItem);
				Get();
				ReadWhereCondition(out caseItem.Test);
				Get();
				ReadExpressionItem(out caseItem.Result);
			}
			break;
		default:
			throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
		// ElseExpression stays unset unless this selector is 1.
		if (GetWayNode().Data == 1)
		{
			Get();
			ReadExpressionItem(out caseFunction.ElseExpression);
		}
		// This closing Get() runs on every path that does not throw.
		Get();
	}
}
}
