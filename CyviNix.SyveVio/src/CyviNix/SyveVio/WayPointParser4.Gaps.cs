using System;
using static CyviNix.SyveVio.Helpers;

namespace CyviNix.SyveVio
{
	internal partial class WayPointParser4 : BaseParser
	{
		#region Way calculation

		/// <summary>
		/// Optional name prefix of depth levels, each "[deeper prefix] item 275" where the item is a
		/// name or nothing (ParseUnaryOperand). Parse pass: the nested ifs of ReadObjectName.
		/// </summary>
		protected void ParseNamePrefix(WayPointList ways, int depth)
		{
			if (ways.Count == 0)
				return;
			WayPointList saved = WayPointListCache.Get();
			try
			{
				saved.CopyFrom(ways);
				AddWayNode(saved, 0);
				AddWayNode(ways, 1);
				if (depth > 1)
					ParseNamePrefix(ways, depth - 1);
				ParseUnaryOperand(ways);
				Expect(ways, 275);
				ways.AddFrom(saved);
			}
			finally
			{
				WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// Optional column prefix: "[name prefix of depth 3] name 275". Parse pass: the outer if of
		/// ParseObjectColumn.
		/// </summary>
		protected void ParseColumnPrefix(WayPointList ways)
		{
			if (ways.Count == 0)
				return;
			WayPointList saved = WayPointListCache.Get();
			try
			{
				saved.CopyFrom(ways);
				AddWayNode(saved, 0);
				AddWayNode(ways, 1);
				ParseNamePrefix(ways, 3);
				ParseTerm(ways);
				Expect(ways, 275);
				ways.AddFrom(saved);
			}
			finally
			{
				WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// Last part of a column: a name (branch 0). The NEW and OLD branches of ParseObjectColumn
		/// are not offered: their keyword token numbers are in the hidden keyword table.
		/// </summary>
		protected void ParseColumnName(WayPointList ways)
		{
			if (ways.Count == 0)
				return;
			AddWayNode(ways, 0);
			ParseTerm(ways);
		}

		/// <summary>
		/// Select list item, the five branches of ParseSelectItem3: *, alias = expression,
		/// name.*, expression [[AS] alias], local variable assignment.
		/// </summary>
		protected void ParseExpression3(WayPointList ways)
		{
			if (ways.Count == 0)
				return;
			WayPointList saved = WayPointListCache.Get();
			try
			{
				saved.MoveFrom(ways);
				WayPointList merged = WayPointListCache.Get();
				try
				{
					ways.CopyFrom(saved);
					if (CheckLAToken(ways, 263))
					{
						AddWayNode(ways, 0);
						Expect(ways, 263);
						merged.AddFrom(ways);
					}
					ways.CopyFrom(saved);
					AddWayNode(ways, 1);
					ParseWayNodeOperand(ways);
					Expect(ways, 243);
					ParseExpression2(ways);
					merged.AddFrom(ways);
					ways.CopyFrom(saved);
					AddWayNode(ways, 2);
					ParseIdentifierWithTail(ways);
					Expect(ways, 343);
					merged.AddFrom(ways);
					ways.CopyFrom(saved);
					AddWayNode(ways, 3);
					ParseExpression2(ways);
					ParseOptionalSelectAlias(ways);
					merged.AddFrom(ways);
					ways.CopyFrom(saved);
					if (CheckLAToken(ways, 12))
					{
						AddWayNode(ways, 4);
						ParseCollationName(ways);
						merged.AddFrom(ways);
					}
					ways.MoveFrom(merged);
				}
				finally
				{
					WayPointListCache.Put(merged);
				}
			}
			finally
			{
				WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// Optional "[AS] alias" after a select list expression.
		/// </summary>
		protected void ParseOptionalSelectAlias(WayPointList ways)
		{
			if (ways.Count == 0)
				return;
			WayPointList saved = WayPointListCache.Get();
			try
			{
				saved.CopyFrom(ways);
				AddWayNode(saved, 0);
				AddWayNode(ways, 1);
				ParseOptionalCast(ways);
				ParseWayNodeOperand(ways);
				ways.AddFrom(saved);
			}
			finally
			{
				WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// Comparison operator: =, &lt;&gt;, !=, &lt;=, !&gt;, &lt;, &gt;=, !&lt;, &gt;.
		/// </summary>
		protected void ParseKeywordAlternatives(WayPointList ways)
		{
			ParseOneTokenOf(ways, 243, 450, 451, 452, 453, 454, 455, 456, 457);
		}

		/// <summary>
		/// ALL, SOME or ANY before a subquery (ParseSetComparison).
		/// </summary>
		protected void ParseOrderKeyword(WayPointList ways)
		{
			ParseOneTokenOf(ways, 28, 180, 31);
		}

		/// <summary>
		/// One of the given tokens; the way node is the token's index.
		/// </summary>
		private void ParseOneTokenOf(WayPointList ways, params int[] tokens)
		{
			if (ways.Count == 0)
				return;
			WayPointList saved = WayPointListCache.Get();
			try
			{
				saved.MoveFrom(ways);
				WayPointList merged = WayPointListCache.Get();
				try
				{
					for (int i = 0; i < tokens.Length; i++)
					{
						ways.CopyFrom(saved);
						if (CheckLAToken(ways, tokens[i]))
						{
							AddWayNode(ways, i);
							Expect(ways, tokens[i]);
							merged.AddFrom(ways);
						}
					}
					ways.MoveFrom(merged);
				}
				finally
				{
					WayPointListCache.Put(merged);
				}
			}
			finally
			{
				WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// Lowest operator level: operands of ParsePartitionBy joined by ^ or | (ParseOperatorChain).
		/// </summary>
		protected void ParseWayPointSequence2(WayPointList ways)
		{
			if (ways.Count == 0)
				return;
			WayPointList saved = WayPointListCache.Get();
			try
			{
				saved.CopyFrom(ways);
				AddWayNode(saved, 0);
				do
				{
					if (CheckLAToken(ways, 264, 265))
					{
						AddWayNode(ways, 1);
						ParseSideSpecifier(ways);
						ParsePartitionBy(ways);
						ListAddWithWayNode(saved, ways, 0);
					}
				} while (ways.Count != 0);
				ways.MoveFrom(saved);
			}
			finally
			{
				WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// Window frame extent after ROWS/RANGE (ParseSetQuantifier): a bound (0) or
		/// BETWEEN bound AND bound (1).
		/// </summary>
		protected void ParseUnaryPrefix(WayPointList ways)
		{
			if (ways.Count == 0)
				return;
			WayPointList saved = WayPointListCache.Get();
			try
			{
				saved.MoveFrom(ways);
				WayPointList merged = WayPointListCache.Get();
				try
				{
					ways.CopyFrom(saved);
					AddWayNode(ways, 0);
					ParseSignedOperand2(ways);
					merged.AddFrom(ways);
					ways.CopyFrom(saved);
					if (CheckLAToken(ways, 37))
					{
						AddWayNode(ways, 1);
						ParseNumberList(ways);
						merged.AddFrom(ways);
					}
					ways.MoveFrom(merged);
				}
				finally
				{
					WayPointListCache.Put(merged);
				}
			}
			finally
			{
				WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// Window frame bound (ParseSortDirection): UNBOUNDED or a number, then PRECEDING or
		/// FOLLOWING, or CURRENT ROW. These words are not reserved and their token numbers are in
		/// the hidden keyword table, so no way through a frame bound survives.
		/// </summary>
		protected void ParseBracketedOrNamed(WayPointList ways)
		{
			ways.Clear();
		}

		#endregion

		#region Parse

		/// <summary>
		/// String literal, either of the two string tokens (ParseDataType).
		/// </summary>
		public void ParseNameToken(out AstTokenString token)
		{
			switch (GetWayNode().Data)
			{
				case 0:
				case 1:
					Get();
					token = new AstTokenString(SQLContext, CurrentToken.val);
					break;
				default:
					throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
		}

		/// <summary>
		/// Dotted name (ParseSuffix): parts that may be empty, each followed by 275, then a name.
		/// </summary>
		public void ParseQualifiedName(out SQLQualifiedName name)
		{
			name = new SQLQualifiedName(SQLContext);
			AstTokenIdentifier identifier;
			while (GetWayNode().Data == 1)
			{
				switch (GetWayNode().Data)
				{
					case 0:
						ParseIdentifier(out identifier);
						name.Insert(0, identifier);
						break;
					case 1:
						name.InsertIdentifier(0, "", false, 2);
						break;
					default:
						throw new Exception(ResourceStrings.GetInternedString("", 63448));
				}
				Get();
			}
			ParseIdentifier(out identifier);
			name.Insert(0, identifier);
		}

		/// <summary>
		/// One table hint (ParseTermOperator): a keyword, with INDEX arguments (0), FORCESEEK
		/// arguments (3) or a number (15).
		/// </summary>
		public void ReadHintItem(out AstNode node)
		{
			AstNodeWithList list = new AstNodeWithList(SQLContext);
			node = list;
			int way = GetWayNode().Data;
			if (way < 0 || way > 24)
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
			Get();
			list.AddKeyword(CurrentToken.val);
			AstTokenIdentifier identifier;
			switch (way)
			{
				case 0:
					switch (GetWayNode().Data)
					{
						case 0:
							Get();
							list.AddSymbol(CurrentToken.val);
							ParseHintArgument(list);
							while (GetWayNode().Data == 1)
							{
								Get();
								list.AddSymbol(CurrentToken.val);
								list.AddSpace();
								ParseHintArgument(list);
							}
							Get();
							list.AddSymbol(CurrentToken.val);
							break;
						case 1:
							Get();
							list.AddSymbol(CurrentToken.val);
							Get();
							list.AddSymbol(CurrentToken.val);
							ParseIdentifier(out identifier);
							list.Add(identifier);
							Get();
							list.AddSymbol(CurrentToken.val);
							break;
						default:
							throw new Exception(ResourceStrings.GetInternedString("", 63448));
					}
					break;
				case 3:
					if (GetWayNode().Data == 1)
					{
						Get();
						list.AddSymbol(CurrentToken.val);
						ParseIdentifier(out identifier);
						list.Add(identifier);
						Get();
						list.AddSymbol(CurrentToken.val);
						ParseIdentifier(out identifier);
						list.Add(identifier);
						while (GetWayNode().Data == 1)
						{
							Get();
							list.AddSymbol(CurrentToken.val);
							list.AddSpace();
							ParseIdentifier(out identifier);
							list.Add(identifier);
						}
						Get();
						list.AddSymbol(CurrentToken.val);
						Get();
						list.AddSymbol(CurrentToken.val);
					}
					break;
				case 15:
					Get();
					list.AddNumber(CurrentToken.val, true, 2);
					break;
			}
		}

		private void ParseHintArgument(AstNodeWithList list)
		{
			switch (GetWayNode().Data)
			{
				case 0:
					AstTokenIdentifier identifier;
					ParseIdentifier(out identifier);
					list.Add(identifier);
					break;
				case 1:
					Get();
					list.AddNumber(CurrentToken.val);
					break;
				default:
					throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
		}

		/// <summary>
		/// One query option of OPTION (...) (ParseStatementAlternatives), appended to list.
		/// </summary>
		public void ParseStatement(AstNodeWithList list)
		{
			int way = GetWayNode().Data;
			switch (way)
			{
				case 0:
				case 1:
				case 2:
				case 7:
					if (way != 7)
						GetWayNode();
					Get();
					list.AddKeyword(CurrentToken.val);
					if (way == 7)
						GetWayNode();
					Get();
					list.AddKeyword(CurrentToken.val, true, 2);
					break;
				case 3:
				case 5:
				case 13:
					Get();
					list.AddKeyword(CurrentToken.val);
					Get();
					list.AddNumber(CurrentToken.val, true, 2);
					break;
				case 4:
				case 9:
				case 10:
				case 11:
				case 12:
					Get();
					list.AddKeyword(CurrentToken.val);
					Get();
					list.AddKeyword(CurrentToken.val, true, 2);
					break;
				case 8:
					Get();
					list.AddKeyword(CurrentToken.val);
					break;
				case 14:
					Get();
					list.AddKeyword(CurrentToken.val);
					Get();
					list.AddKeyword(CurrentToken.val, true, 2);
					AstTokenString text;
					ParseNameToken(out text);
					list.AddSpace();
					list.Add(text);
					break;
				case 6:
					Get();
					list.AddKeyword(CurrentToken.val);
					Get();
					list.AddKeyword(CurrentToken.val, true, 2);
					Get();
					list.AddKeyword(CurrentToken.val, true, 2);
					Get();
					list.AddSymbol(CurrentToken.val, true, 2);
					ParseOptimizeForItem(list);
					while (GetWayNode().Data == 1)
					{
						Get();
						list.AddSymbol(CurrentToken.val);
						list.AddSpace();
						ParseOptimizeForItem(list);
					}
					Get();
					list.AddSymbol(CurrentToken.val);
					break;
				case 15:
					Get();
					list.AddKeyword(CurrentToken.val);
					Get();
					list.AddKeyword(CurrentToken.val, true, 2);
					Get();
					list.AddSymbol(CurrentToken.val);
					SQLQualifiedName name;
					ParseQualifiedName(out name);
					list.Add(name);
					while (GetWayNode().Data == 1)
					{
						if (GetWayNode().Data == 1)
						{
							Get();
							list.AddSymbol(CurrentToken.val);
						}
						list.AddSpace();
						AstNode hint;
						ReadHintItem(out hint);
						list.Add(hint);
					}
					Get();
					list.AddSymbol(CurrentToken.val);
					break;
				default:
					throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
		}

		/// <summary>
		/// "@variable UNKNOWN" (0) or "@variable = constant" (1) (ParseParenthesizedAlternative).
		/// </summary>
		private void ParseOptimizeForItem(AstNodeWithList list)
		{
			Get();
			list.Add(new AstTokenBuiltin(SQLContext, CurrentToken.val));
			list.AddSpace();
			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					list.AddKeyword(CurrentToken.val);
					break;
				case 1:
					Get();
					list.AddSymbol(CurrentToken.val);
					list.AddSpace();
					SQLExpressionItem value;
					ParsePrimary(out value);
					list.Add(value);
					break;
				default:
					throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
		}

		#endregion
	}
}
