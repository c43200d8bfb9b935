internal partial class WayPointParser2 : CyviNix.SyveVio.BaseParser
{
	/// <summary>
	/// Consumes the clause's leading token, then chooses one of four isolation keywords from the
	/// current node's Data; a Data value outside 0 to 3 throws. LockType is reset to null first, so
	/// it stays null unless the optional lock tail is present.
	/// </summary>
	public void ParseIsolationClause(out CyviNix.SyveVio.DB2SQLIsolationClause clause)
	{
		clause = new CyviNix.SyveVio.DB2SQLIsolationClause(SQLContext);
		Get();
		switch (base.GetWayNode().Data)
		{
		case 0:
			Get();
			clause.IsolationType = new CyviNix.SyveVio.AstTokenKeyword(base.SQLContext, StringResolver.Decode("", 60048));
			break;
		case 1:
			Get();
			clause.IsolationType = new CyviNix.SyveVio.AstTokenKeyword(base.SQLContext, StringResolver.Decode("", 58198));
			break;
		case 2:
			Get();
			clause.IsolationType = new CyviNix.SyveVio.AstTokenKeyword(base.SQLContext, StringResolver.Decode("", 61788));
			break;
		case 3:
			Get();
			clause.IsolationType = new CyviNix.SyveVio.AstTokenKeyword(base.SQLContext, StringResolver.Decode("", 63528));
			break;
		default:
			throw new System.Exception(StringResolver.Decode("", 61205));
		}
		clause.LockType = null;
		if (base.GetWayNode().Data == 1)
		{
			// The lock tail consumes three fixed tokens before the lock choice and one more after
			// it, so five tokens in all when it is present.
			Get();
			Get();
			Get();
			switch (base.GetWayNode().Data)
			{
			case 0:
				Get();
				clause.LockType = new CyviNix.SyveVio.AstTokenKeyword(base.SQLContext, StringResolver.Decode("", 61353));
				break;
			case 1:
				Get();
				clause.LockType = new CyviNix.SyveVio.AstTokenKeyword(base.SQLContext, StringResolver.Decode("", 61967));
				break;
			case 2:
				Get();
				clause.LockType = new CyviNix.SyveVio.AstTokenKeyword(base.SQLContext, StringResolver.Decode("", 61565));
				break;
			default:
				throw new System.Exception(StringResolver.Decode("", 61205));
			}
			Get();
		}
	}
	/// <summary>
	/// Builds a column name whose parts are inserted at index 0 as they are parsed, so the list
	/// ends up in reverse parse order. For example, parts parsed as a, b, c give [c, b, a].
	/// </summary>
	public void ParseColumnReference(out CyviNix.SyveVio.SQLObjectColumn column)
	{
		CyviNix.SyveVio.AstTokenIdentifier part;
		switch (base.GetWayNode().Data)
		{
		case 0:
		{
			// Case 0 takes two parts from SplitIdentifierParts, stored as [secondPart, part].
			// After one more token is consumed, the following identifier is inserted at the front,
			// giving [next, secondPart, part].
			column = new CyviNix.SyveVio.SQLObjectColumn(base.SQLContext);
			CyviNix.SyveVio.AstTokenIdentifier secondPart;
			SplitIdentifierParts(out part, out secondPart);
			column.Add(secondPart);
			column.Add(part);
			Get();
			ParseIdentifier5(out part);
			column.Insert(0, part);
			return;
		}
		case 1:
			column = new CyviNix.SyveVio.SQLObjectColumn(base.SQLContext);
			// Each nested level that is entered parses one more identifier and consumes the token
			// that follows it. The innermost level entered is parsed first, so it ends up last in
			// the list.
			if (base.GetWayNode().Data == 1)
			{
				if (base.GetWayNode().Data == 1)
				{
					if (base.GetWayNode().Data == 1)
					{
						if (base.GetWayNode().Data == 1)
						{
							ParseIdentifier5(out part);
							column.Insert(0, part);
							Get();
						}
						ParseIdentifier5(out part);
						column.Insert(0, part);
						Get();
					}
					ParseIdentifier5(out part);
					column.Insert(0, part);
					Get();
				}
				ParseIdentifier5(out part);
				column.Insert(0, part);
				Get();
			}
			// The final identifier is parsed without consuming anything after it, so the caller
			// sees the token that follows the name.
			ParseIdentifier5(out part);
			column.Insert(0, part);
			break;
		default:
			throw new System.Exception(StringResolver.Decode("", 61205));
		}
	}
	/// <summary>
	/// A union sequence is always parsed; an ORDER BY clause is attached only when the current node
	/// selects it, and otherwise statement.OrderBy is left as the constructor set it.
	/// </summary>
	public void ParseSubSelect(out CyviNix.SyveVio.SQLSubSelectStatement statement)
	{
		statement = new CyviNix.SyveVio.SQLSubSelectStatement(base.SQLContext);
		ParseUnionItems(statement);
		if (base.GetWayNode().Data == 1)
		{
			ParseOrderByClause(out statement.OrderBy);
		}
	}
	/// <summary>
	/// Consumes a leading token and records text before the first expression list. Every later list
	/// is preceded by a consumed token, and separator text plus a space are recorded before it is
	/// added.
	/// </summary>
	public void ParseAliasedNodeList(out CyviNix.SyveVio.AstNodeWithList list)
	{
		list = new CyviNix.SyveVio.AstNodeWithList(base.SQLContext);
		Get();
		list.AK(StringResolver.Decode("", 58239));
		list.ASp();
		CyviNix.SyveVio.AstNodeWithList item;
		ParseExpressionList(out item);
		list.Add(item);
		while (base.GetWayNode().Data == 1)
		{
			Get();
			ParseExpressionList(out item);
			list.ASy(StringResolver.Decode("", 58699));
			list.ASp();
			list.Add(item);
		}
	}
	/// <summary>
	/// Case 0 is a single bare expression, with no recorded symbols. Case 1 is a delimited list:
	/// the opening and closing tokens are consumed and their texts are recorded around the items,
	/// with a separator and a space before each item after the first.
	/// </summary>
	public void ParseExpressionList(out CyviNix.SyveVio.AstNodeWithList list)
	{
		list = new CyviNix.SyveVio.AstNodeWithList(base.SQLContext);
		CyviNix.SyveVio.SQLExpressionItem item;
		switch (base.GetWayNode().Data)
		{
		case 0:
			ParseExpressionItem(out item);
			list.Add(item);
			return;
		case 1:
			Get();
			ParseExpressionItem(out item);
			list.ASy(StringResolver.Decode("", 60557));
			list.Add(item);
			while (base.GetWayNode().Data == 1)
			{
				Get();
				ParseExpressionItem(out item);
				list.ASy(StringResolver.Decode("", 58699));
				list.ASp();
				list.Add(item);
			}
			Get();
			list.ASy(StringResolver.Decode("", 60589));
			break;
		default:
			throw new System.Exception(StringResolver.Decode("", 61205));
		}
	}
	/// <summary>
	/// Expression items are parsed at the level of ParseLogicalExpression3, which sits above
	/// ParseOrExpression.
	/// </summary>
	public void ParseExpressionItem(out CyviNix.SyveVio.SQLExpressionItem expression)
	{
		ParseLogicalExpression3(out expression);
	}
	/// <summary>
	/// Parses a name, then an optional column-name list enclosed by two consumed tokens. Two more
	/// tokens are consumed before the sub-select, and one after it.
	/// </summary>
	public void ParseWithClauseItem(out CyviNix.SyveVio.SQLWithClauseItem item)
	{
		item = new CyviNix.SyveVio.SQLWithClauseItem(base.SQLContext);
		ParseIdentifier5(out item.Name);
		if (base.GetWayNode().Data == 1)
		{
			Get();
			ParseAliasExpressionList(out item.ColumnNamesList);
			Get();
		}
		Get();
		Get();
		ParseSubSelect(out item.SubQuery);
		Get();
	}
	/// <summary>
	/// Parses at least one alias; each further alias needs a separator token, and every alias gets
	/// a fresh SQLAliasExpression object.
	/// </summary>
	public void ParseAliasExpressionList(out CyviNix.SyveVio.AstAliasExpressionsList list)
	{
		list = new CyviNix.SyveVio.AstAliasExpressionsList(base.SQLContext);
		CyviNix.SyveVio.SQLAliasExpression alias = new CyviNix.SyveVio.SQLAliasExpression(base.SQLContext);
		ParseAliasExpression(alias);
		list.Add(alias);
		while (base.GetWayNode().Data == 1)
		{
			Get();
			alias = new CyviNix.SyveVio.SQLAliasExpression(base.SQLContext);
			ParseAliasExpression(alias);
			list.Add(alias);
		}
	}
	public void ParseAliasExpression(CyviNix.SyveVio.SQLAliasExpression alias)
	{
		CyviNix.SyveVio.AstTokenIdentifier identifier;
		ParseIdentifier5(out identifier);
		alias.Alias = identifier;
	}
	/// <summary>
	/// The identifier is built from currentToken after it is consumed, so Text2 belongs to the
	/// token just read. Case 1 strips the quoting with the same delimiter string at both ends and
	/// marks the identifier as quoted. Case 2 advances through fcy instead of Get.
	/// </summary>
	public void ParseIdentifier5(out CyviNix.SyveVio.AstTokenIdentifier identifier)
	{
		switch (base.GetWayNode().Data)
		{
		case 0:
			Get();
			identifier = new CyviNix.SyveVio.AstTokenIdentifier(base.SQLContext, currentToken.Text2, false);
			return;
		case 1:
			Get();
			identifier = new CyviNix.SyveVio.AstTokenIdentifier(base.SQLContext, CyviNix.SyveVio.Helpers.ExtractQuotedIdentifier(currentToken.Text2, StringResolver.Decode("", 61185), StringResolver.Decode("", 61185)), true);
			return;
		case 2:
			fcy();
			identifier = new CyviNix.SyveVio.AstTokenIdentifier(base.SQLContext, currentToken.Text2, false);
			return;
		default:
			throw new System.Exception(StringResolver.Decode("", 61205));
		}
	}
	public void ParseOrderByItem(out CyviNix.SyveVio.SQLOrderByItem item)
	{
		item = new CyviNix.SyveVio.SQLOrderByItem(base.SQLContext);
		ParseExpressionItem(out item.Expression);
		// When the sort keyword is present, case 0 consumes it but leaves Sort at the value the
		// constructor set; only case 1 sets Desc.
		if (base.GetWayNode().Data == 1)
		{
			switch (base.GetWayNode().Data)
			{
			case 0:
				Get();
				break;
			case 1:
				Get();
				item.Sort = CyviNix.SyveVio.SQLOrderByOrders.Desc;
				break;
			default:
				throw new System.Exception(StringResolver.Decode("", 61205));
			}
		}
		// Null ordering is optional. When present, one token is consumed before the FIRST/LAST
		// choice, and that choice sets NullsFirst or NullsLast.
		if (base.GetWayNode().Data != 1)
		{
			return;
		}
		Get();
		switch (base.GetWayNode().Data)
		{
		case 0:
			Get();
			item.NullOrdering = CyviNix.SyveVio.SQLOrderByNullOrdering.NullsFirst;
			return;
		case 1:
			Get();
			item.NullOrdering = CyviNix.SyveVio.SQLOrderByNullOrdering.NullsLast;
			return;
		default:
			throw new System.Exception(StringResolver.Decode("", 61205));
		}
	}
	/// <summary>
	/// Returns null only if no case applies, and that case throws instead. Case 1 wraps a union
	/// sequence in SQLSubQueryExpressions between a consumed opening token and a consumed closing
	/// token.
	/// </summary>
	public void ParseSubQueryExpression(out CyviNix.SyveVio.SQLSubQueryExpression expression)
	{
		expression = null;
		switch (base.GetWayNode().Data)
		{
		case 0:
			ParseSubQuerySelectExpression(out expression);
			return;
		case 1:
		{
			Get();
			CyviNix.SyveVio.SQLSubQueryExpressions unions = new CyviNix.SyveVio.SQLSubQueryExpressions(base.SQLContext);
			expression = unions;
			ParseUnionItems(unions);
			Get();
			break;
		}
		default:
			throw new System.Exception(StringResolver.Decode("", 61205));
		}
	}
	public void ParseSubQuerySelectExpression(out CyviNix.SyveVio.SQLSubQueryExpression expression)
	{
		CyviNix.SyveVio.SQLSubQuerySelectExpression select = new CyviNix.SyveVio.SQLSubQuerySelectExpression(base.SQLContext);
		expression = select;
		// The cast requires select.Extender to be a DB2SubQuerySelectExpressionExtender; otherwise
		// it throws InvalidCastException before any token is consumed.
		CyviNix.SyveVio.DB2SubQuerySelectExpressionExtender extender = (CyviNix.SyveVio.DB2SubQuerySelectExpressionExtender)select.Extender;
		ParseSelectModeAndItems(select);
		// The optional clauses are tried in a fixed order: WHERE, GROUP BY, HAVING, then FETCH
		// FIRST. A clause that appears out of this order is left for the caller.
		ParseFromClause(out select.From);
		if (base.GetWayNode().Data == 1)
		{
			Get();
			ParseOrExpression(out select.Where);
		}
		if (base.GetWayNode().Data == 1)
		{
			ParseGroupByList(out select.GroupBy);
		}
		if (base.GetWayNode().Data == 1)
		{
			Get();
			ParseOrExpression(out select.Having);
		}
		if (base.GetWayNode().Data == 1)
		{
			ParseFetchFirst(out extender.FetchFirst);
		}
	}
	/// <summary>
	/// Consumes the SELECT token. Case 0 leaves the mode null and consumes nothing more, while ALL
	/// and DISTINCT each consume their keyword.
	/// </summary>
	public void ParseSelectModeAndItems(CyviNix.SyveVio.SQLSubQuerySelectExpression select)
	{
		Get();
		switch (base.GetWayNode().Data)
		{
		case 0:
			select.SelectMode = null;
			break;
		case 1:
			Get();
			select.SelectMode = new CyviNix.SyveVio.SQLSubQuerySelectModeAll(base.SQLContext);
			break;
		case 2:
			Get();
			select.SelectMode = new CyviNix.SyveVio.SQLSubQuerySelectModeDistinct(base.SQLContext);
			break;
		default:
			throw new System.Exception(StringResolver.Decode("", 61205));
		}
		ParseSelectItems(out select.SelectItems);
	}
	public void ParseFromClause(out CyviNix.SyveVio.SQLFromClause from)
	{
		from = new CyviNix.SyveVio.SQLFromClause(base.SQLContext);
		// The FROM token is always consumed, but the source group is parsed only when the current
		// node selects it, so the clause may end up empty.
		Get();
		if (base.GetWayNode().Data == 1)
		{
			ParseFromGroup(from);
		}
	}
	/// <summary>
	/// A lone operand is returned unwrapped. On the first OR, an SQLExpressionOr is created lazily
	/// and seeded with the first operand, so "a OR b OR c" yields one flat Or of [a, b, c] rather
	/// than nested ones.
	/// </summary>
	public void ParseOrExpression(out CyviNix.SyveVio.SQLExpressionItem expression)
	{
		CyviNix.SyveVio.SQLExpressionOr orExpression = null;
		ParseAndExpression(out expression);
		while (base.GetWayNode().Data == 1)
		{
			Get();
			if (orExpression == null)
			{
				orExpression = new CyviNix.SyveVio.SQLExpressionOr(base.SQLContext);
				orExpression.Add(expression);
			}
			ParseAndExpression(out expression);
			orExpression.Add(expression);
		}
		if (orExpression != null)
		{
			expression = orExpression;
		}
	}
	public void ParseGroupByList(out CyviNix.SyveVio.SQLGroupByList list)
	{
		list = new CyviNix.SyveVio.SQLGroupByList(base.SQLContext);
		// The two consumed tokens precede the first grouping expression, and each later expression
		// follows a separator token.
		Get();
		Get();
		CyviNix.SyveVio.SQLExpressionItem item;
		ParseExpressionItem(out item);
		list.Add(item);
		while (base.GetWayNode().Data == 1)
		{
			Get();
			ParseExpressionItem(out item);
			list.Add(item);
		}
	}
	/// <summary>
	/// After two fixed tokens, the count is optional: case 0 leaves Count null, and case 1 stores
	/// the consumed number's text. Either of the two following alternatives consumes one token, and
	/// a final token closes the clause.
	/// </summary>
	public void ParseFetchFirst(out CyviNix.SyveVio.SQLFetchFirst fetchFirst)
	{
		fetchFirst = new CyviNix.SyveVio.SQLFetchFirst(base.SQLContext);
		Get();
		Get();
		switch (base.GetWayNode().Data)
		{
		case 0:
			fetchFirst.Count = null;
			break;
		case 1:
			Get();
			fetchFirst.Count = new CyviNix.SyveVio.AstTokenNumber(base.SQLContext, currentToken.Text2);
			break;
		default:
			throw new System.Exception(StringResolver.Decode("", 61205));
		}
		switch (base.GetWayNode().Data)
		{
		case 0:
			Get();
			break;
		case 1:
			Get();
			break;
		default:
			throw new System.Exception(StringResolver.Decode("", 61205));
		}
		Get();
	}
	/// <summary>
	/// Returns an empty SQLSelectItems when the first check fails; otherwise items are separated by
	/// consumed tokens.
	/// </summary>
	public void ParseSelectItems(out CyviNix.SyveVio.SQLSelectItems items)
	{
		items = new CyviNix.SyveVio.SQLSelectItems(base.SQLContext);
		if (base.GetWayNode().Data != 1)
		{
			return;
		}
		CyviNix.SyveVio.SQLSelectItem item;
		ParseSelectItem5(out item);
		items.Add(item);
		while (base.GetWayNode().Data == 1)
		{
			Get();
			ParseSelectItem5(out item);
			items.Add(item);
		}
	}
	public void ParseSelectItem5(out CyviNix.SyveVio.SQLSelectItem item)
	{
		item = null;
		switch (base.GetWayNode().Data)
		{
		case 0:
			Get();
			item = new CyviNix.SyveVio.SQLSelectItemAllColumns(base.SQLContext);
			return;
		// The alias-equals form parses the alias first and consumes the token between it and the
		// expression. The alias is attached only after the expression has been parsed.
		case 1:
		{
			CyviNix.SyveVio.SQLAliasExpression alias = new CyviNix.SyveVio.SQLAliasEqualsExpression(base.SQLContext);
			ParseAliasExpression(alias);
			Get();
			CyviNix.SyveVio.SQLSelectItemExpression expressionItem = new CyviNix.SyveVio.SQLSelectItemExpression(base.SQLContext);
			item = expressionItem;
			ParseExpressionItem(out expressionItem.Expression);
			expressionItem.Alias = alias;
			return;
		}
		case 2:
		{
			// Parses a qualified object name and then consumes the token that follows it.
			CyviNix.SyveVio.SQLSelectItemAllTableColumns allTableColumns = new CyviNix.SyveVio.SQLSelectItemAllTableColumns(base.SQLContext);
			item = allTableColumns;
			ParseDatabaseObject(out allTableColumns.DatabaseObject);
			Get();
			return;
		}
		case 3:
		{
			CyviNix.SyveVio.SQLSelectItemExpression expressionItem = new CyviNix.SyveVio.SQLSelectItemExpression(base.SQLContext);
			item = expressionItem;
			ParseExpressionItem(out expressionItem.Expression);
			// A trailing alias is optional. When the optional keyword before it is consumed,
			// AsKeyword is set to true.
			if (base.GetWayNode().Data != 1)
			{
				return;
			}
			CyviNix.SyveVio.SQLAliasExpressionAlias alias = new CyviNix.SyveVio.SQLAliasExpressionAlias(base.SQLContext);
			if (base.GetWayNode().Data == 1)
			{
				Get();
				alias.AsKeyword = true;
			}
			ParseAliasExpression(alias);
			expressionItem.Alias = alias;
			return;
		}
		default:
			throw new System.Exception(StringResolver.Decode("", 61205));
		}
	}
	/// <summary>
	/// Works like ParseColumnReference with one fewer nesting level: parts are inserted at index 0,
	/// so their order is the reverse of parse order. Case 0 keeps only the two split parts, as
	/// [secondPart, part].
	/// </summary>
	public void ParseDatabaseObject(out CyviNix.SyveVio.SQLDatabaseObject databaseObject)
	{
		CyviNix.SyveVio.AstTokenIdentifier part;
		switch (base.GetWayNode().Data)
		{
		case 0:
		{
			databaseObject = new CyviNix.SyveVio.SQLDatabaseObject(base.SQLContext);
			CyviNix.SyveVio.AstTokenIdentifier secondPart;
			SplitIdentifierParts(out part, out secondPart);
			databaseObject.Add(secondPart);
			databaseObject.Add(part);
			return;
		}
		case 1:
			databaseObject = new CyviNix.SyveVio.SQLDatabaseObject(base.SQLContext);
			if (base.GetWayNode().Data == 1)
			{
				if (base.GetWayNode().Data == 1)
				{
					if (base.GetWayNode().Data == 1)
					{
						ParseIdentifier5(out part);
						databaseObject.Insert(0, part);
						Get();
					}
					ParseIdentifier5(out part);
					databaseObject.Insert(0, part);
					Get();
				}
				ParseIdentifier5(out part);
				databaseObject.Insert(0, part);
				Get();
			}
			ParseIdentifier5(out part);
			databaseObject.Insert(0, part);
			break;
		default:
			throw new System.Exception(StringResolver.Decode("", 61205));
		}
	}
	/// <summary>
	/// Only the first source goes through ParseFromSource5; each later source is parsed as a joined
	/// source and added to the same group while the current node selects another join.
	/// </summary>
	public void ParseFromGroup(CyviNix.SyveVio.SQLFromGroup group)
	{
		CyviNix.SyveVio.SQLFromSource source;
		ParseFromSource5(out source);
		group.Add(source);
		while (base.GetWayNode().Data == 1)
		{
			ParseJoinedSource(out source);
			group.Add(source);
		}
	}
}
