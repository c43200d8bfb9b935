using gg = CyviNix.SyveVio;
using System;

internal partial class SqlQueryParser : gg.BaseParser
{

	#region NonTerminal Productions

	public void ParseBracketedKeywordList(out gg.AstNodeWithList result)
	{
		result = new gg.AstNodeWithList(SQLContext);
		Get();
		Get();
		result.AddKeyword(StringResolver.Decode("", 57736), false, 2);
		result.AddSpace(2);
		result.AddSymbol(StringResolver.Decode("", 60557), false, 2);
		gg.AstNodeWithList list;
		ParseNestedList(out list);
		result.Add(list);
		Get();
		result.AddSymbol(StringResolver.Decode("", 60589), false, 2);
	}

	public void ParseOptionalKeywordList(out gg.AstNodeWithList result)
	{
		result = new gg.AstNodeWithList(SQLContext);
		if (GetWayNode().Data == 1)
		{
			Get();
			result.AddKeyword(StringResolver.Decode("", 58955), false, 2);
			result.AddSpace(2);
		}
		Get();
		Get();
		result.AddKeyword(StringResolver.Decode("", 62923), false, 2);
		result.AddSpace(2);
		result.AddSymbol(StringResolver.Decode("", 60557), false, 2);
		gg.AstNodeWithList list;
		ParseRecursiveList(out list);
		result.Add(list);
		Get();
		result.AddSymbol(StringResolver.Decode("", 60589), false, 2);
	}

	public void ParseTableReference(out gg.AstNodeWithList result)
	{
		switch (GetWayNode().Data)
		{
		case 0:
			ParseAliasedObject(out result);
			break;
		case 1:
			ParseObjectWithList(out result);
			break;
		case 2:
			ParseJoinedIdentifier(out result);
			break;
		default:
			throw new Exception(StringResolver.Decode("", 61205));
		}
	}

	public void ParseAliasedObject(out gg.AstNodeWithList result)
	{
		result = new gg.AstNodeWithList(SQLContext);
		gg.SQLDatabaseObject databaseObject;
		ParseQualifiedObjectName(out databaseObject);
		result.Add(databaseObject);
		Get();
		result.AddSpace(2);
		result.AddKeyword(StringResolver.Decode("", 63371), false, 2);
	}

	public void ParseObjectWithList(out gg.AstNodeWithList result)
	{
		result = new gg.AstNodeWithList(SQLContext);
		gg.SQLDatabaseObject databaseObject;
		ParseQualifiedObjectName(out databaseObject);
		result.Add(databaseObject);
		gg.AstNodeWithList identifiers;
		ParseCommaSeparatedIdentifiers(out identifiers);
		result.AddSpace(2);
		result.Add(identifiers);
	}

	public void ParseJoinedIdentifier(out gg.AstNodeWithList result)
	{
		result = new gg.AstNodeWithList(SQLContext);
		gg.SQLDatabaseObject databaseObject;
		ParseQualifiedObjectName(out databaseObject);
		result.Add(databaseObject);
		Get();
		result.AddKeyword(StringResolver.Decode("", 62966), false, 2);
		gg.AstTokenIdentifier identifier;
		ParseIdentifier6(out identifier);
		result.AddSpace(2);
		result.Add(identifier);
		if (GetWayNode().Data == 1)
		{
			gg.AstNodeWithList identifiers;
			ParseCommaSeparatedIdentifiers(out identifiers);
			result.AddSpace(2);
			result.Add(identifiers);
		}
	}

	public void ParseQualifiedObjectName(out gg.SQLDatabaseObject result)
	{
		result = new gg.SQLDatabaseObject(SQLContext);
		gg.AstTokenIdentifier identifier;
		ParseIdentifier6(out identifier);
		result.Insert(0, identifier);
	}

	public void ParseCommaSeparatedIdentifiers(out gg.AstNodeWithList result)
	{
		result = new gg.AstNodeWithList(SQLContext);
		Get();
		Get();
		result.AddKeyword(StringResolver.Decode("", 62844), false, 2);
		result.AddSpace(2);
		result.AddSymbol(StringResolver.Decode("", 60557), false, 2);
		gg.AstTokenIdentifier identifier;
		ParseIdentifier6(out identifier);
		result.Add(identifier);
		while (GetWayNode().Data == 1)
		{
			Get();
			ParseIdentifier6(out identifier);
			result.AddSymbol(StringResolver.Decode("", 58699), false, 2);
			result.AddSpace(2);
			result.Add(identifier);
		}
		Get();
		result.AddSymbol(StringResolver.Decode("", 60589), false, 2);
	}

	public void ParseParenthesizedExpressionList(out gg.AstNodeWithList result)
	{
		switch (GetWayNode().Data)
		{
		case 0:
			ParseNodeListTail(out result);
			break;
		case 1:
			Get();
			gg.AstNodeWithList inner;
			ParseParenthesizedExpressionList(out inner);
			Get();
			result = new gg.AstNodeWithList(SQLContext);
			result.AddSymbol(StringResolver.Decode("", 60557), false, 2);
			result.Add(inner);
			result.AddSymbol(StringResolver.Decode("", 60589), false, 2);
			break;
		default:
			throw new Exception(StringResolver.Decode("", 61205));
		}
	}

	public void ParseNestedList(out gg.AstNodeWithList result)
	{
		gg.AstNodeWithList item;
		switch (GetWayNode().Data)
		{
		case 0:
			result = new gg.AstNodeWithList(SQLContext);
			ParseNodeListTail(out item);
			result.Add(item);
			while (GetWayNode().Data == 1)
			{
				Get();
				ParseNodeListTail(out item);
				result.AddSymbol(StringResolver.Decode("", 58699), false, 2);
				result.AddSpace(2);
				result.Add(item);
			}
			break;
		case 1:
			Get();
			ParseRecursiveList(out item);
			Get();
			result = new gg.AstNodeWithList(SQLContext);
			result.AddSymbol(StringResolver.Decode("", 60557), false, 2);
			result.Add(item);
			result.AddSymbol(StringResolver.Decode("", 60589), false, 2);
			break;
		default:
			throw new Exception(StringResolver.Decode("", 61205));
		}
	}

	public void ParseRecursiveList(out gg.AstNodeWithList result)
	{
		gg.AstNodeWithList item;
		switch (GetWayNode().Data)
		{
		case 0:
			result = new gg.AstNodeWithList(SQLContext);
			ParseKeywordNode(out item);
			result.Add(item);
			Get();
			ParseKeywordNode(out item);
			result.AddSymbol(StringResolver.Decode("", 58699), false, 2);
			result.AddSpace(2);
			result.Add(item);
			break;
		case 1:
			Get();
			ParseRecursiveList(out item);
			Get();
			result = new gg.AstNodeWithList(SQLContext);
			result.AddSymbol(StringResolver.Decode("", 60557), false, 2);
			result.Add(item);
			result.AddSymbol(StringResolver.Decode("", 60589), false, 2);
			break;
		default:
			throw new Exception(StringResolver.Decode("", 61205));
		}
	}

	public void ParseSelectItems(out gg.SQLSelectItems result)
	{
		result = new gg.SQLSelectItems(SQLContext);
		if (GetWayNode().Data == 1)
		{
			gg.SQLSelectItem item;
			ParseSelectItemBody(out item);
			result.Add(item);
			while (GetWayNode().Data == 1)
			{
				Get();
				ParseSelectItemBody(out item);
				result.Add(item);
			}
		}
	}

	public void ParseExpressionList(out gg.SQLExpressionList result)
	{
		result = new gg.SQLExpressionList(SQLContext);
		gg.SQLExpressionItem item;
		ParseExpressionItem(out item);
		result.Add(item);
		while (GetWayNode().Data == 1)
		{
			Get();
			ParseExpressionItem(out item);
			result.Add(item);
		}
	}

	public void ParseOrExpression(out gg.SQLExpressionItem result)
	{
		gg.SQLExpressionAnd conjunction = null;
		ParseNotExpression(out result);
		while (GetWayNode().Data == 1)
		{
			Get();
			if (conjunction == null)
			{
				conjunction = new gg.SQLExpressionAnd(SQLContext);
				conjunction.Add(result);
			}
			ParseNotExpression(out result);
			conjunction.Add(result);
		}
		if (conjunction != null) result = conjunction;
	}

	public void ParseNotExpression(out gg.SQLExpressionItem result)
	{
		switch (GetWayNode().Data)
		{
		case 0:
			Get();
			ParseNotExpression(out result);
			result = new gg.SQLExpressionNot(SQLContext, result);
			break;
		case 1:
			ParsePredicate(out result);
			break;
		default:
			throw new Exception(StringResolver.Decode("", 61205));
		}
	}

	public void ParsePredicate(out gg.SQLExpressionItem result)
	{
		switch (GetWayNode().Data)
		{
		case 0:
			Get();
			ParseExpression3(out result);
			Get();
			result = new gg.SQLExpressionBrackets(SQLContext, result);
			break;
		case 1:
			switch (GetWayNode().Data)
			{
			case 0:
				result = null;
				break;
			case 1:
				ParseExpressionItem(out result);
				break;
			default:
				throw new Exception(StringResolver.Decode("", 61205));
			}
			bool negated = false;
			gg.SQLOperator op;
			switch (GetWayNode().Data)
			{
			case 0:
				Get();
				op = new gg.SQLOperator(SQLContext, StringResolver.Decode("", 59121));
				gg.SQLExpressionConstant constant = new gg.SQLExpressionConstant(SQLContext);
				switch (GetWayNode().Data)
				{
				case 0:
					Get();
					constant.AddKeyword(StringResolver.Decode("", 59682), false, 2);
					break;
				case 1:
					Get();
					constant.AddKeyword(StringResolver.Decode("", 60344), false, 2);
					break;
				default:
					throw new Exception(StringResolver.Decode("", 61205));
				}
				result = new gg.SQLExpressionOperatorBinary(SQLContext, result, op, constant);
				break;
			case 1:
				ParseComparisonOperator(out op);
				switch (GetWayNode().Data)
				{
				case 0:
					gg.SQLExpressionOperatorBinary binary = new gg.SQLExpressionOperatorBinary(SQLContext, result, op);
					result = binary;
					ParseExpressionItem(out binary.RExpression);
					break;
				case 1:
					ParseQuantifiedComparison(result, op, out result);
					break;
				default:
					throw new Exception(StringResolver.Decode("", 61205));
				}
				break;
			case 2:
				Get();
				if (GetWayNode().Data == 1)
				{
					Get();
					negated = true;
				}
				Get();
				gg.SQLExpressionIsNull isNull = new gg.SQLExpressionIsNull(SQLContext, result);
				result = isNull;
				((gg.SQLExpressionIs)isNull).HaveNot = negated;
				break;
			case 3:
				gg.SQLExpressionLikeTemplate like = new gg.SQLExpressionLikeTemplate(SQLContext, result);
				result = like;
				if (GetWayNode().Data == 1)
				{
					Get();
					like.HaveNot = true;
				}
				Get();
				like.LikeOperator = StringResolver.Decode("", 61240);
				ParseExpressionItem(out like.Like);
				if (GetWayNode().Data == 1)
				{
					Get();
					ParseExpressionItem(out like.Escape);
				}
				break;
			case 4:
				gg.SQLExpressionLikeTemplate twoWordLike = new gg.SQLExpressionLikeTemplate(SQLContext, result);
				result = twoWordLike;
				if (GetWayNode().Data == 1)
				{
					Get();
					twoWordLike.HaveNot = true;
				}
				Get();
				Get();
				twoWordLike.LikeOperator = StringResolver.Decode("", 62187);
				ParseExpressionItem(out twoWordLike.Like);
				if (GetWayNode().Data == 1)
				{
					Get();
					ParseExpressionItem(out twoWordLike.Escape);
				}
				break;
			case 5:
				gg.SQLExpressionBetween between = new gg.SQLExpressionBetween(SQLContext, result);
				between.LExpression = result;
				result = between;
				if (GetWayNode().Data == 1)
				{
					Get();
					between.HaveNot = true;
				}
				Get();
				ParseExpressionItem(out between.Min);
				Get();
				ParseExpressionItem(out between.Max);
				break;
			case 6:
				if (GetWayNode().Data == 1)
				{
					Get();
					negated = true;
				}
				Get();
				Get();
				gg.SQLExpressionIn inExpression = null;
				switch (GetWayNode().Data)
				{
				case 0:
					gg.SQLExpressionInSubQuery inSubQuery = new gg.SQLExpressionInSubQuery(SQLContext, result);
					inExpression = inSubQuery;
					ParseSubSelectStatement(out inSubQuery.SubQuery);
					break;
				case 1:
					gg.SQLExpressionInSet inSet = new gg.SQLExpressionInSet(SQLContext, result);
					inExpression = inSet;
					ParseExpressionList(out inSet.SetItems);
					break;
				default:
					throw new Exception(StringResolver.Decode("", 61205));
				}
				inExpression.HaveNot = negated;
				result = inExpression;
				Get();
				break;
			case 7:
				if (GetWayNode().Data == 1)
				{
					Get();
					negated = true;
				}
				Get();
				gg.SQLExpressionContaining containing = new gg.SQLExpressionContaining(SQLContext, result);
				result = containing;
				containing.HaveNot = negated;
				ParseExpressionItem(out containing.RExpression);
				break;
			case 8:
				if (GetWayNode().Data == 1)
				{
					Get();
					negated = true;
				}
				Get();
				gg.SQLExpressionStarting starting = new gg.SQLExpressionStarting(SQLContext, result);
				result = starting;
				starting.HaveNot = negated;
				if (GetWayNode().Data == 1)
				{
					Get();
					starting.HaveWith = true;
				}
				ParseExpressionItem(out starting.RExpression);
				break;
			default:
				throw new Exception(StringResolver.Decode("", 61205));
			}
			break;
		case 2:
			Get();
			Get();
			gg.SQLExpressionExists exists = new gg.SQLExpressionExists(SQLContext);
			result = exists;
			ParseSubSelectStatement(out exists.SubQuery);
			Get();
			break;
		case 3:
			Get();
			Get();
			gg.SQLExpressionSingular singular = new gg.SQLExpressionSingular(SQLContext);
			result = singular;
			ParseSubSelectStatement(out singular.SubQuery);
			Get();
			break;
		default:
			throw new Exception(StringResolver.Decode("", 61205));
		}
	}

	public void ParseComparisonOperator(out gg.SQLOperator result)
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
		default:
			throw new Exception(StringResolver.Decode("", 61205));
		}
		result = new gg.SQLOperator(SQLContext, currentToken.Text2);
	}

	public void ParseQuantifiedComparison(gg.SQLExpressionItem left, gg.SQLOperator op, out gg.SQLExpressionItem result)
	{
		gg.SQLCompareWithSet compareType;
		switch (GetWayNode().Data)
		{
		case 0:
			Get();
			compareType = gg.SQLCompareWithSet.All;
			break;
		case 1:
			Get();
			compareType = gg.SQLCompareWithSet.Some;
			break;
		case 2:
			Get();
			compareType = gg.SQLCompareWithSet.Any;
			break;
		default:
			throw new Exception(StringResolver.Decode("", 61205));
		}
		Get();
		gg.SQLExpressionCompWithSubQuery comparison = new gg.SQLExpressionCompWithSubQuery(SQLContext, left, op);
		result = comparison;
		ParseSubSelectStatement(out comparison.SubQuery);
		Get();
		((gg.SQLExpressionCompWithSet)comparison).CompareType = compareType;
	}

	public void ParseAdditiveExpression(out gg.SQLExpressionItem result)
	{
		ParseMultiplicativeExpression(out result);
		while (GetWayNode().Data == 1)
		{
			gg.SQLOperator op;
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
				throw new Exception(StringResolver.Decode("", 61205));
			}
			op = new gg.SQLOperator(SQLContext, currentToken.Text2);
			result = new gg.SQLExpressionOperatorBinary(SQLContext, result, op);
			gg.SQLExpressionItem right;
			ParseMultiplicativeExpression(out right);
			((gg.SQLExpressionOperatorBinary)result).RExpression = right;
		}
	}

	public void ParseMultiplicativeExpression(out gg.SQLExpressionItem result)
	{
		ParsePrefixExpression(out result);
		while (GetWayNode().Data == 1)
		{
			gg.SQLOperator op;
			switch (GetWayNode().Data)
			{
			case 0:
				Get();
				break;
			case 1:
				Get();
				break;
			default:
				throw new Exception(StringResolver.Decode("", 61205));
			}
			op = new gg.SQLOperator(SQLContext, currentToken.Text2);
			result = new gg.SQLExpressionOperatorBinary(SQLContext, result, op);
			gg.SQLExpressionItem right;
			ParsePrefixExpression(out right);
			((gg.SQLExpressionOperatorBinary)result).RExpression = right;
		}
	}

	#endregion NonTerminal Productions
}
