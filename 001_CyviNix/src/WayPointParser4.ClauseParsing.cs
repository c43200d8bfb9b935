using System;
using CyviNix.SyveVio;

internal partial class WayPointParser4 : BaseParser
{
	public void ParseParenthesizedKeywordClause(AstNodeWithList node)
	{
		Get();
		Get();
		node.AddKeyword(StringResolver.Decode("", 62474), false, 2);
		node.AddSymbol(StringResolver.Decode("", 60557), false, 2);
		ParseQualifiedNameItem2(node);
		Get();
		node.AddSymbol(StringResolver.Decode("", 60589), false, 2);
		if (GetWayNode().Data == 1)
		{
			node.AddSpace(2);
			ParseOptionalAsClause(node);
		}
	}

	public void ParseVariantClause(AstNodeWithList node)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				node.AddKeyword(StringResolver.Decode("", 60737), false, 2);
				if (GetWayNode().Data != 1)
					return;
				Get();
				node.AddSymbol(StringResolver.Decode("", 60557), false, 2);
				ParseNumericLiteral(node);
				Get();
				node.AddSymbol(StringResolver.Decode("", 60589), false, 2);
				return;
			case 1:
				Get();
				node.AddKeyword(StringResolver.Decode("", 60780), false, 2);
				if (GetWayNode().Data != 1)
					return;
				Get();
				node.AddSymbol(StringResolver.Decode("", 60557), false, 2);
				ParseNumericLiteral(node);
				Get();
				node.AddSymbol(StringResolver.Decode("", 60589), false, 2);
				return;
			case 2:
				Get();
				Get();
				node.AddKeyword(StringResolver.Decode("", 60737), false, 2);
				node.AddSpace(2);
				node.AddKeyword(StringResolver.Decode("", 62806), false, 2);
				Get();
				node.AddSymbol(StringResolver.Decode("", 60557), false, 2);
				ParseNumericLiteral(node);
				Get();
				node.AddSymbol(StringResolver.Decode("", 60589), false, 2);
				return;
			case 3:
				Get();
				Get();
				node.AddKeyword(StringResolver.Decode("", 60780), false, 2);
				node.AddSpace(2);
				node.AddKeyword(StringResolver.Decode("", 62806), false, 2);
				Get();
				node.AddSymbol(StringResolver.Decode("", 60557), false, 2);
				ParseNumericLiteral(node);
				Get();
				node.AddSymbol(StringResolver.Decode("", 60589), false, 2);
				return;
			case 4:
				Get();
				node.AddKeyword(StringResolver.Decode("", 62431), false, 2);
				Get();
				node.AddSymbol(StringResolver.Decode("", 60557), false, 2);
				ParseNumericLiteral(node);
				Get();
				node.AddSymbol(StringResolver.Decode("", 60589), false, 2);
				return;
			case 5:
				ParseTableReferenceClause(node);
				return;
			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
	}

	public void ParseQualifiedNameItem(AstNodeWithList node)
	{
		SQLQualifiedName name;
		ParseQualifiedName(out name);
		node.Add(name);
	}

	public void ParseAliasedQualifiedName(AstNodeWithList node)
	{
		Get();
		node.AddKeyword(StringResolver.Decode("", 61060), false, 2);
		node.AddSpace(2);
		SQLQualifiedName name;
		ParseQualifiedName(out name);
		node.Add(name);
	}

	public void ParseJoinClause(AstNodeWithList node)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				Get();
				node.AddKeyword(StringResolver.Decode("", 62864), false, 2);
				node.AddSpace(2);
				node.AddKeyword(StringResolver.Decode("", 60737), false, 2);
				if (GetWayNode().Data != 1)
					return;
				Get();
				node.AddSymbol(StringResolver.Decode("", 60557), false, 2);
				ParseNumericLiteral(node);
				Get();
				node.AddSymbol(StringResolver.Decode("", 60589), false, 2);
				return;
			case 1:
				Get();
				Get();
				node.AddKeyword(StringResolver.Decode("", 62864), false, 2);
				node.AddSpace(2);
				node.AddKeyword(StringResolver.Decode("", 60780), false, 2);
				if (GetWayNode().Data != 1)
					return;
				Get();
				node.AddSymbol(StringResolver.Decode("", 60557), false, 2);
				ParseNumericLiteral(node);
				Get();
				node.AddSymbol(StringResolver.Decode("", 60589), false, 2);
				return;
			case 2:
				Get();
				node.AddKeyword(StringResolver.Decode("", 59098), false, 2);
				if (GetWayNode().Data != 1)
					return;
				Get();
				node.AddSymbol(StringResolver.Decode("", 60557), false, 2);
				ParseNumericLiteral(node);
				Get();
				node.AddSymbol(StringResolver.Decode("", 60589), false, 2);
				return;
			case 3:
				Get();
				Get();
				Get();
				node.AddKeyword(StringResolver.Decode("", 62864), false, 2);
				node.AddSpace(2);
				node.AddKeyword(StringResolver.Decode("", 60737), false, 2);
				node.AddSpace(2);
				node.AddKeyword(StringResolver.Decode("", 62806), false, 2);
				Get();
				node.AddSymbol(StringResolver.Decode("", 60557), false, 2);
				ParseNumericLiteral(node);
				Get();
				node.AddSymbol(StringResolver.Decode("", 60589), false, 2);
				return;
			case 4:
				Get();
				Get();
				Get();
				node.AddKeyword(StringResolver.Decode("", 62864), false, 2);
				node.AddSpace(2);
				node.AddKeyword(StringResolver.Decode("", 60780), false, 2);
				node.AddSpace(2);
				node.AddKeyword(StringResolver.Decode("", 62806), false, 2);
				Get();
				node.AddSymbol(StringResolver.Decode("", 60557), false, 2);
				ParseNumericLiteral(node);
				Get();
				node.AddSymbol(StringResolver.Decode("", 60589), false, 2);
				return;
			case 5:
				Get();
				Get();
				node.AddKeyword(StringResolver.Decode("", 59098), false, 2);
				node.AddSpace(2);
				node.AddKeyword(StringResolver.Decode("", 62806), false, 2);
				Get();
				node.AddSymbol(StringResolver.Decode("", 60557), false, 2);
				ParseNumericLiteral(node);
				Get();
				node.AddSymbol(StringResolver.Decode("", 60589), false, 2);
				return;
			case 6:
				ParseTableJoinClause(node);
				return;
			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
	}

	public void ParseOrderClause(AstNodeWithList node)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				Get();
				Get();
				node.AddKeyword(StringResolver.Decode("", 57933), false, 2);
				node.AddSpace(2);
				node.AddKeyword(StringResolver.Decode("", 59067), false, 2);
				node.AddSpace(2);
				node.AddKeyword(StringResolver.Decode("", 58323), false, 2);
				if (GetWayNode().Data != 1)
					return;
				Get();
				node.AddSymbol(StringResolver.Decode("", 60557), false, 2);
				ParseNumericList(node);
				Get();
				node.AddSymbol(StringResolver.Decode("", 60589), false, 2);
				return;
			case 1:
				Get();
				node.AddKeyword(StringResolver.Decode("", 58285), false, 2);
				if (GetWayNode().Data != 1)
					return;
				Get();
				node.AddSymbol(StringResolver.Decode("", 60557), false, 2);
				ParseNumericList(node);
				Get();
				node.AddSymbol(StringResolver.Decode("", 60589), false, 2);
				return;
			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
	}

	public void ParseTopLevelClause(AstNodeWithList node)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				ParseDataTypeClause(node);
				return;
			case 1:
				ParseSimpleTypeClause(node);
				return;
			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
	}

	public void ParseSingleKeyword(AstNodeWithList node)
	{
		Get();
		node.AddKeyword(StringResolver.Decode("", 62545), false, 2);
	}

	public void ParseLimitClause(AstNodeWithList node)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				node.AddKeyword(StringResolver.Decode("", 58390), false, 2);
				return;
			case 1:
				Get();
				node.AddKeyword(StringResolver.Decode("", 58706), false, 2);
				if (GetWayNode().Data == 1)
				{
					Get();
					Get();
					node.AddSymbol(StringResolver.Decode("", 60557), false, 2);
					node.AddNumber(currentToken.val, false, 2);
					Get();
					node.AddSymbol(StringResolver.Decode("", 60589), false, 2);
				}
				if (GetWayNode().Data != 1)
					return;
				node.AddSpace(2);
				ParseRangeCondition(node);
				return;
			case 2:
				Get();
				node.AddKeyword(StringResolver.Decode("", 62089), false, 2);
				if (GetWayNode().Data == 1)
				{
					Get();
					Get();
					node.AddSymbol(StringResolver.Decode("", 60557), false, 2);
					node.AddNumber(currentToken.val, false, 2);
					Get();
					node.AddSymbol(StringResolver.Decode("", 60589), false, 2);
				}
				if (GetWayNode().Data != 1)
					return;
				node.AddSpace(2);
				ParseRangeCondition(node);
				return;
			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
	}

	public void ParseKeywordWithSpace(AstNodeWithList node)
	{
		Get();
		node.AddKeyword(StringResolver.Decode("", 59993), false, 2);
		node.AddSpace(2);
		ParseNullableSuffix(node);
	}

	public void ParseNumericLiteral(AstNodeWithList node)
	{
		Get();
		node.AddNumber(currentToken.val, false, 2);
		if (GetWayNode().Data == 1)
		{
			node.AddSpace(2);
			ParseOptionalSuffix(node);
		}
	}

	public void ParseTableReferenceClause(AstNodeWithList node)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				Get();
				Get();
				node.AddKeyword(StringResolver.Decode("", 60737), false, 2);
				node.AddSpace(2);
				node.AddKeyword(StringResolver.Decode("", 59067), false, 2);
				node.AddSpace(2);
				node.AddKeyword(StringResolver.Decode("", 58323), false, 2);
				if (GetWayNode().Data != 1)
					return;
				Get();
				node.AddSymbol(StringResolver.Decode("", 60557), false, 2);
				ParseNumericList(node);
				Get();
				node.AddSymbol(StringResolver.Decode("", 60589), false, 2);
				return;
			case 1:
				Get();
				Get();
				Get();
				node.AddKeyword(StringResolver.Decode("", 60780), false, 2);
				node.AddSpace(2);
				node.AddKeyword(StringResolver.Decode("", 59067), false, 2);
				node.AddSpace(2);
				node.AddKeyword(StringResolver.Decode("", 58323), false, 2);
				if (GetWayNode().Data != 1)
					return;
				Get();
				node.AddSymbol(StringResolver.Decode("", 60557), false, 2);
				ParseNumericList(node);
				Get();
				node.AddSymbol(StringResolver.Decode("", 60589), false, 2);
				return;
			case 2:
				Get();
				node.AddKeyword(StringResolver.Decode("", 57354), false, 2);
				if (GetWayNode().Data != 1)
					return;
				Get();
				node.AddSymbol(StringResolver.Decode("", 60557), false, 2);
				ParseNumericList(node);
				Get();
				node.AddSymbol(StringResolver.Decode("", 60589), false, 2);
				return;
			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
	}

	public void ParseNumericList(AstNodeWithList node)
	{
		Get();
		node.AddNumber(currentToken.val, false, 2);
		if (GetWayNode().Data == 1)
		{
			node.AddSpace(2);
			ParseSymbolOperator(node);
		}
		if (GetWayNode().Data == 1)
		{
			node.AddSpace(2);
			ParseOptionalSuffix(node);
		}
	}

	public void ParseTableJoinClause(AstNodeWithList node)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				Get();
				Get();
				Get();
				node.AddKeyword(StringResolver.Decode("", 62864), false, 2);
				node.AddSpace(2);
				node.AddKeyword(StringResolver.Decode("", 60737), false, 2);
				node.AddSpace(2);
				node.AddKeyword(StringResolver.Decode("", 59067), false, 2);
				node.AddSpace(2);
				node.AddKeyword(StringResolver.Decode("", 58323), false, 2);
				if (GetWayNode().Data != 1)
					return;
				Get();
				node.AddSymbol(StringResolver.Decode("", 60557), false, 2);
				ParseNumericList(node);
				Get();
				node.AddSymbol(StringResolver.Decode("", 60589), false, 2);
				return;
			case 1:
				Get();
				Get();
				Get();
				node.AddKeyword(StringResolver.Decode("", 59098), false, 2);
				node.AddSpace(2);
				node.AddKeyword(StringResolver.Decode("", 59067), false, 2);
				node.AddSpace(2);
				node.AddKeyword(StringResolver.Decode("", 58323), false, 2);
				if (GetWayNode().Data != 1)
					return;
				Get();
				node.AddSymbol(StringResolver.Decode("", 60557), false, 2);
				ParseNumericList(node);
				Get();
				node.AddSymbol(StringResolver.Decode("", 60589), false, 2);
				return;
			case 2:
				Get();
				node.AddKeyword(StringResolver.Decode("", 59868), false, 2);
				if (GetWayNode().Data != 1)
					return;
				Get();
				node.AddSymbol(StringResolver.Decode("", 60557), false, 2);
				ParseNumericList(node);
				Get();
				node.AddSymbol(StringResolver.Decode("", 60589), false, 2);
				return;
			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
	}

	public void ParseDataTypeClause(AstNodeWithList node)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				node.AddKeyword(StringResolver.Decode("", 58936), false, 2);
				break;
			case 1:
				Get();
				node.AddKeyword(StringResolver.Decode("", 59007), false, 2);
				break;
			case 2:
				Get();
				node.AddKeyword(StringResolver.Decode("", 60745), false, 2);
				break;
			case 3:
				Get();
				node.AddKeyword(StringResolver.Decode("", 58643), false, 2);
				return;
			case 4:
				Get();
				node.AddKeyword(StringResolver.Decode("", 63142), false, 2);
				return;
			case 5:
				Get();
				node.AddKeyword(StringResolver.Decode("", 58498), false, 2);
				return;
			case 6:
				Get();
				node.AddKeyword(StringResolver.Decode("", 61748), false, 2);
				return;
			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}

		if (GetWayNode().Data != 1)
			return;
		Get();
		Get();
		node.AddSymbol(StringResolver.Decode("", 60557), false, 2);
		node.AddNumber(currentToken.val, false, 2);
		if (GetWayNode().Data == 1)
		{
			Get();
			Get();
			node.AddSymbol(StringResolver.Decode("", 58699), false, 2);
			node.AddSpace(2);
			node.AddNumber(currentToken.val, false, 2);
		}
		Get();
		node.AddSymbol(StringResolver.Decode("", 60589), false, 2);
	}

	public void ParseSimpleTypeClause(AstNodeWithList node)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				node.AddKeyword(StringResolver.Decode("", 62212), false, 2);
				if (GetWayNode().Data != 1)
					return;
				Get();
				Get();
				node.AddSymbol(StringResolver.Decode("", 60557), false, 2);
				node.AddNumber(currentToken.val, false, 2);
				Get();
				node.AddSymbol(StringResolver.Decode("", 60589), false, 2);
				return;
			case 1:
				Get();
				node.AddKeyword(StringResolver.Decode("", 62828), false, 2);
				return;
			case 2:
				Get();
				Get();
				node.AddKeyword(StringResolver.Decode("", 59944), false, 2);
				node.AddSpace(2);
				node.AddKeyword(StringResolver.Decode("", 61008), false, 2);
				return;
			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
	}

	public void ParseOptionalSuffix(AstNodeWithList node)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				node.AddKeyword(StringResolver.Decode("", 61574), false, 2);
				return;
			case 1:
				Get();
				node.AddKeyword(StringResolver.Decode("", 58549), false, 2);
				return;
			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
	}

	public void ParseSymbolOperator(AstNodeWithList node)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				node.AddSymbol(StringResolver.Decode("", 63362), false, 2);
				return;
			case 1:
				Get();
				node.AddSymbol(StringResolver.Decode("", 60165), false, 2);
				return;
			case 2:
				Get();
				node.AddSymbol(StringResolver.Decode("", 62089), false, 2);
				return;
			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
	}
}
