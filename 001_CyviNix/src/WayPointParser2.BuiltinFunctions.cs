using System;

internal partial class WayPointParser2 : CyviNix.SyveVio.BaseParser
{
	public void ParseCaseExpression(out CyviNix.SyveVio.SQLExpressionItem result)
	{
		CyviNix.SyveVio.SQLExpressionCaseFunction caseFunction = new CyviNix.SyveVio.SQLExpressionCaseFunction(this.SQLContext);
		result = caseFunction;
		Get();
		CyviNix.SyveVio.SQLCaseFunctionItem item;
		int choice = GetWayNode().Data;
		switch (choice)
		{
		case 0:
			ParseExpressionItem(out caseFunction.Value);
			item = new CyviNix.SyveVio.SQLCaseFunctionItem(this.SQLContext);
			caseFunction.Add(item);
			Get();
			ParseExpressionItem(out item.Test);
			Get();
			ParseExpressionItem(out item.Result);
			while (GetWayNode().Data == 1)
			{
				item = new CyviNix.SyveVio.SQLCaseFunctionItem(this.SQLContext);
				caseFunction.Add(item);
				Get();
				ParseExpressionItem(out item.Test);
				Get();
				ParseExpressionItem(out item.Result);
			}
			break;
		case 1:
			item = new CyviNix.SyveVio.SQLCaseFunctionItem(this.SQLContext);
			caseFunction.Add(item);
			Get();
			ParseOrExpression(out item.Test);
			Get();
			ParseExpressionItem(out item.Result);
			while (GetWayNode().Data == 1)
			{
				item = new CyviNix.SyveVio.SQLCaseFunctionItem(this.SQLContext);
				caseFunction.Add(item);
				Get();
				ParseOrExpression(out item.Test);
				Get();
				ParseExpressionItem(out item.Result);
			}
			break;
		default:
			throw new System.Exception("ba.fcg");
		}
		if (GetWayNode().Data == 1)
		{
			Get();
			ParseExpressionItem(out caseFunction.ElseExpression);
		}
		Get();
	}
	public void ParseCastExpression(out CyviNix.SyveVio.SQLExpressionItem result)
	{
		CyviNix.SyveVio.SQLExpressionCast cast = new CyviNix.SyveVio.SQLExpressionCast(this.SQLContext);
		result = cast;
		Get();
		Get();
		ParseExpressionItem(out cast.LExpression);
		Get();
		SQLType(out cast.CastToType);
		Get();
	}
	public void ParseKeywordArgumentList(out CyviNix.SyveVio.SQLExpressionItem result)
	{
		CyviNix.SyveVio.AstNodeWithList list = new CyviNix.SyveVio.AstNodeWithList(this.SQLContext);
		result = new CyviNix.SyveVio.SQLExpressionNodeList(this.SQLContext);
		((CyviNix.SyveVio.SQLExpressionNodeList)result).Items = list;
		Get();
		list.AddBuiltin("extract");
		Get();
		list.AddSymbol("(");
		CyviNix.SyveVio.AstTokenKeyword keyword;
		ParseKeywordToken(out keyword);
		list.Add(keyword);
		list.AddSpace();
		Get();
		list.AddKeyword("from");
		list.AddSpace();
		CyviNix.SyveVio.SQLExpressionItem expression;
		ParseExpressionItem(out expression);
		list.Add(expression);
		Get();
		list.AddSymbol(")");
	}
	public void ParseSubStringFunction(out CyviNix.SyveVio.SQLExpressionItem result)
	{
		Get();
		Get();
		CyviNix.SyveVio.SQLExpressionItem expression;
		ParseExpressionItem(out expression);
		result = new CyviNix.SyveVio.SQLExpressionFunctionSubString(this.SQLContext);
		CyviNix.SyveVio.SQLExpressionFunctionSubString subString = (CyviNix.SyveVio.SQLExpressionFunctionSubString)result;
		subString.Params = new CyviNix.SyveVio.SQLExpressionList(this.SQLContext);
		subString.Params.Add(expression);
		Get();
		ParseExpressionItem(out expression);
		subString.Params.Add(expression);
		if (GetWayNode().Data == 1)
		{
			Get();
			ParseExpressionItem(out expression);
			subString.Params.Add(expression);
		}
		Get();
	}
	public void ParseTypedOperandList(out CyviNix.SyveVio.SQLExpressionItem result)
	{
		CyviNix.SyveVio.AstNodeWithList list = new CyviNix.SyveVio.AstNodeWithList(this.SQLContext);
		result = new CyviNix.SyveVio.SQLExpressionNodeList(this.SQLContext);
		((CyviNix.SyveVio.SQLExpressionNodeList)result).Items = list;
		Get();
		list.AddBuiltin("position");
		Get();
		list.AddSymbol("(");
		CyviNix.SyveVio.AstTokenKeyword keyword;
		CyviNix.SyveVio.SQLExpressionItem expression;
		ParseExpressionItem(out expression);
		list.Add(expression);
		int choice = GetWayNode().Data;
		switch (choice)
		{
		case 0:
			Get();
			list.AddSpace();
			list.AddKeyword("in");
			ParseExpressionItem(out expression);
			list.AddSpace();
			list.Add(expression);
			if (GetWayNode().Data == 1)
			{
				Get();
				ParseOptionalModifierKeyword(out keyword);
				list.AddSpace();
				list.AddKeyword("using");
				list.AddSpace();
				list.Add(keyword);
			}
			break;
		case 1:
			Get();
			ParseExpressionItem(out expression);
			list.AddSymbol(",");
			list.AddSpace();
			list.Add(expression);
			Get();
			ParseOptionalModifierKeyword(out keyword);
			list.AddSymbol(",");
			list.AddSpace();
			list.Add(keyword);
			break;
		default:
			throw new System.Exception("ba.fck");
		}
		Get();
		list.AddSymbol(")");
	}
	public void ParseTrimFunction(out CyviNix.SyveVio.SQLExpressionItem result)
	{
		CyviNix.SyveVio.AstNodeWithList list = new CyviNix.SyveVio.AstNodeWithList(this.SQLContext);
		result = new CyviNix.SyveVio.SQLExpressionNodeList(this.SQLContext);
		((CyviNix.SyveVio.SQLExpressionNodeList)result).Items = list;
		Get();
		Get();
		list.AddBuiltin("trim");
		list.AddSymbol("(");
		CyviNix.SyveVio.SQLExpressionItem expression;
		int choice = GetWayNode().Data;
		switch (choice)
		{
		case 0:
			break;
		case 1:
			Get();
			list.AddKeyword("both");
			list.AddSpace();
			break;
		case 2:
			Get();
			list.AddKeyword("b");
			list.AddSpace();
			break;
		case 3:
			Get();
			list.AddKeyword("leading");
			list.AddSpace();
			break;
		case 4:
			Get();
			list.AddKeyword("l");
			list.AddSpace();
			break;
		case 5:
			Get();
			list.AddKeyword("trailing");
			list.AddSpace();
			break;
		case 6:
			Get();
			list.AddKeyword("t");
			list.AddSpace();
			break;
		default:
			throw new System.Exception("ba.fcl");
		}
		if (GetWayNode().Data == 1)
		{
			ParseExpressionItem(out expression);
			list.Add(expression);
			list.AddSpace();
		}
		Get();
		list.AddKeyword("from");
		list.AddSpace();
		ParseExpressionItem(out expression);
		list.Add(expression);
		Get();
		list.AddSymbol(")");
	}
	public void ParseOptionalModifierKeyword(out CyviNix.SyveVio.AstTokenKeyword result)
	{
		int choice = GetWayNode().Data;
		switch (choice)
		{
		case 0:
			Get();
			result = new CyviNix.SyveVio.AstTokenKeyword(this.SQLContext, "codeunits16");
			return;
		case 1:
			Get();
			result = new CyviNix.SyveVio.AstTokenKeyword(this.SQLContext, "codeunits32");
			return;
		case 2:
			Get();
			result = new CyviNix.SyveVio.AstTokenKeyword(this.SQLContext, "octets");
			return;
		default:
			throw new System.Exception("ba.fcm");
		}
	}
	public void ParseKeywordToken(out CyviNix.SyveVio.AstTokenKeyword result)
	{
		int choice = GetWayNode().Data;
		switch (choice)
		{
		case 0:
			ParseKeywordChoice(out result);
			return;
		case 1:
			ParseKeywordChoiceAlternate(out result);
			return;
		default:
			throw new System.Exception("ba.fcn");
		}
	}
	public void ParseKeywordChoice(out CyviNix.SyveVio.AstTokenKeyword result)
	{
		int choice = GetWayNode().Data;
		switch (choice)
		{
		case 0:
			ParseKeywordVariant(out result);
			return;
		case 1:
			Get();
			result = new CyviNix.SyveVio.AstTokenKeyword(this.SQLContext, "second");
			return;
		default:
			throw new System.Exception("ba.fco");
		}
	}
	public void ParseKeywordChoiceAlternate(out CyviNix.SyveVio.AstTokenKeyword result)
	{
		int choice = GetWayNode().Data;
		switch (choice)
		{
		case 0:
			Get();
			result = new CyviNix.SyveVio.AstTokenKeyword(this.SQLContext, "timezone_hour");
			return;
		case 1:
			Get();
			result = new CyviNix.SyveVio.AstTokenKeyword(this.SQLContext, "timezone_minute");
			return;
		default:
			throw new System.Exception("ba.fcp");
		}
	}
	public void ParseKeywordVariant(out CyviNix.SyveVio.AstTokenKeyword result)
	{
		int choice = GetWayNode().Data;
		switch (choice)
		{
		case 0:
			Get();
			result = new CyviNix.SyveVio.AstTokenKeyword(this.SQLContext, "year");
			return;
		case 1:
			Get();
			result = new CyviNix.SyveVio.AstTokenKeyword(this.SQLContext, "month");
			return;
		case 2:
			Get();
			result = new CyviNix.SyveVio.AstTokenKeyword(this.SQLContext, "day");
			return;
		case 3:
			Get();
			result = new CyviNix.SyveVio.AstTokenKeyword(this.SQLContext, "hour");
			return;
		case 4:
			Get();
			result = new CyviNix.SyveVio.AstTokenKeyword(this.SQLContext, "minute");
			return;
		default:
			throw new System.Exception("ba.fcq");
		}
	}
	public void ParseUserDefinedType(out CyviNix.SyveVio.SQLType result)
	{
		result = new CyviNix.SyveVio.SQLTypeUser(this.SQLContext);
		ParseQualifiedName(out ((CyviNix.SyveVio.SQLTypeUser)result).TypeName);
	}
	public void ParseQualifiedName(out CyviNix.SyveVio.SQLQualifiedName result)
	{
		CyviNix.SyveVio.AstTokenIdentifier firstPart;
		CyviNix.SyveVio.AstTokenIdentifier secondPart;
		int choice = GetWayNode().Data;
		switch (choice)
		{
		case 0:
			result = new CyviNix.SyveVio.SQLQualifiedName(this.SQLContext);
			SplitIdentifierParts(out firstPart, out secondPart);
			result.Add(secondPart);
			result.Add(firstPart);
			while (GetWayNode().Data == 1)
			{
				Get();
				ParseIdentifier5(out firstPart);
				result.Insert(0, firstPart);
			}
			return;
		case 1:
			result = new CyviNix.SyveVio.SQLQualifiedName(this.SQLContext);
			while (GetWayNode().Data == 1)
			{
				ParseIdentifier5(out firstPart);
				Get();
				result.Insert(0, firstPart);
			}
			ParseIdentifier5(out firstPart);
			result.Insert(0, firstPart);
			return;
		default:
			throw new System.Exception("ba.fcs");
		}
	}
}
