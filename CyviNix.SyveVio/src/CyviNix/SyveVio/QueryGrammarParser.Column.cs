using System;
using static CyviNix.SyveVio.Helpers;

namespace CyviNix.SyveVio
{
	internal partial class QueryGrammarParser : BaseParser
	{
		/// <summary>
		/// Last part of a column reference (ParseOperandList, branch 0): the column name after the
		/// optional prefix chain.
		/// </summary>
		protected void ParseOperandSuffix(WayPointList points)
		{
			ParseOptionalPart(points);
		}

		/// <summary>
		/// Parse pass of ParseOperandList: branch 0 is prefix chain and name, branch 1 is prefix
		/// chain, name, separator (. or !) and one of the keywords 278/122.
		/// </summary>
		public void ParseColumnName(out SQLObjectColumn column)
		{
			column = new SQLObjectColumn(SQLContext);
			AstTokenIdentifier identifier;
			int branch = GetWayNode().Data;
			if (branch != 0 && branch != 1)
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
			while (GetWayNode().Data == 1)
			{
				ParseIdentifier(out identifier);
				ParseEitherToken();
				column.Insert(0, identifier);
			}
			ParseIdentifier(out identifier);
			column.Insert(0, identifier);
			if (branch == 1)
			{
				ParseEitherToken();
				ParseEitherToken();
				column.Insert(0, new AstTokenIdentifier(SQLContext, t.val, false));
			}
		}

		private void ParseEitherToken()
		{
			switch (GetWayNode().Data)
			{
				case 0:
				case 1:
					Get();
					break;
				default:
					throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
		}
	}
}
