using System;

namespace CyviNix.SyveVio
{
	internal partial class QueryGrammarParser3 : BaseParser
	{
		/// <summary>
		/// Parse pass of ParseComparisonOperator5: one of the five datetime field keywords
		/// (tokens 222-226).
		/// </summary>
		public void ParseDateTimeFieldKeyword(out AstTokenKeyword result)
		{
			int way = GetWayNode().Data;
			if (way < 0 || way > 4)
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
			Get();
			result = new AstTokenKeyword(SQLContext, t.val);
		}

		/// <summary>
		/// Parse pass of ParseParenthesizedOrSubquery: the two-keyword bound (0), or an
		/// expression or 230 followed by 231 or 232 (1).
		/// </summary>
		public void ParseWindowFrameBound(out AstNodeWithList bound)
		{
			bound = new AstNodeWithList(SQLContext);
			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					bound.AddKeyword(t.val, false, 2);
					Get();
					bound.AddKeyword(t.val, true, 2);
					break;
				case 1:
					switch (GetWayNode().Data)
					{
						case 0:
							Get();
							bound.AddKeyword(t.val, false, 2);
							break;
						case 1:
							SQLExpressionItem expression;
							ParseExpressionItem(out expression);
							bound.Add(expression);
							break;
						default:
							throw new Exception(ResourceStrings.GetInternedString("", 63448));
					}
					switch (GetWayNode().Data)
					{
						case 0:
						case 1:
							Get();
							bound.AddKeyword(t.val, true, 2);
							break;
						default:
							throw new Exception(ResourceStrings.GetInternedString("", 63448));
					}
					break;
				default:
					throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
		}
	}
}
