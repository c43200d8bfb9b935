/*
 * Recursive-descent routines that turn the token stream into query AST nodes. Each method creates
 * its node with the shared SQLContext, consumes tokens through Get(), picks a branch from the
 * integer GetWayNode().Data, and passes sub-parts to sibling methods through out parameters.
 * ParseSubSelectStatement is the usual entry: it reads an optional with-clause, then the sub-query
 * expressions, then an optional order-by, and ParseSubQuerySelectExpression fills one select node.
 * Token position and currentToken are parser state shared by every method, so calls must follow
 * the order in which the grammar is read. A branch value with no matching case throws
 * System.Exception.
 */
using System;
using System.Collections.Generic;
using CyviNix.SyveVio;

internal partial class SqlQueryParser2 : BaseParser
{
	/// <summary>
	/// Consumes two leading tokens, then, while the branch value is 1, one token before each
	/// column, adding every parsed column to result. The wait part is read only when the branch
	/// value after the columns is 1. Otherwise the method returns early and WaitMode keeps the
	/// constructor's value.
	/// </summary>
	public void ParseForUpdateClause(out OracleSQLForUpdateClause result)
	{
		result = new OracleSQLForUpdateClause(this.SQLContext);
		Get();
		Get();
		if(GetWayNode().Data == 1)
		{
			Get();
			SQLObjectColumn column;
			ParseObjectColumn(out column);
			result.Add(column);
			while(GetWayNode().Data == 1)
			{
				Get();
				ParseObjectColumn(out column);
				result.Add(column);
			}
		}
		if(GetWayNode().Data != 1)
			return;
		switch(GetWayNode().Data)
		{
			case 0 : {
				Get();
				result.WaitMode = OracleSQLForUpdateWaitMode.NoWait;
				break;
			}
			case 1 : {
				Get();
				Get();
				result.WaitMode = OracleSQLForUpdateWaitMode.Wait;
				// The text of the token consumed just before goes through int.Parse, which throws
				// FormatException for non-numeric text and OverflowException for values above
				// 2147483647.
				result.WaitTime = int.Parse(this.currentToken.val);
				break;
			}
			default : throw new System.Exception(StringResolver.Decode("", 61205));
		}
	}
	/// <summary>
	/// After one token, case 0 consumes two more and sets nothing. Case 1 consumes two and reads a
	/// Constraint expression only after an optional extra token, so Constraint stays unset when
	/// that part is absent.
	/// </summary>
	public void ParseSubQueryRestrictionClause(out OracleSQLSubQueryRestrictionClause result)
	{
		result = new OracleSQLSubQueryRestrictionClause(this.SQLContext);
		Get();
		switch(GetWayNode().Data)
		{
			case 0 : {
				Get();
				Get();
				break;
			}
			case 1 : {
				Get();
				Get();
				if(GetWayNode().Data == 1)
				{
					Get();
					ParseOrExpression(out result.Constraint);
				}
				break;
			}
			default : throw new System.Exception(StringResolver.Decode("", 61205));
		}
	}
	/// <summary>
	/// Case 0 leaves WithClause unset. The sub-query expressions are parsed straight into result,
	/// and OrderBy is filled only when the following branch value is 1.
	/// </summary>
	public void ParseSubSelectStatement(out SQLSubSelectStatement result)
	{
		result = new SQLSubSelectStatement(this.SQLContext);
		switch(GetWayNode().Data)
		{
			case 1 : ParseWithClause(out result.WithClause);break;
			case 0 : break;
			default : throw new System.Exception(StringResolver.Decode("", 61205));
		}
		ParseSubQueryExpressions(result);
		if(GetWayNode().Data == 1)
			ParseOrderByClause(out result.OrderBy);
	}
	/// <summary>
	/// Reads the name, skips two tokens, parses a nested sub-select and consumes one closing token.
	/// Because ParseSubSelectStatement is reused here, an item may carry its own with-clause.
	/// </summary>
	public void ParseWithClauseItem(out SQLWithClauseItem result)
	{
		result = new SQLWithClauseItem(this.SQLContext);
		ParseTokenIdentifier(out result.Name);
		Get();
		Get();
		ParseSubSelectStatement(out result.SubQuery);
		Get();
	}
	/// <summary>
	/// Case 0 keeps the token text as it is. Case 1 strips the delimiters through
	/// Helpers.ExtractQuotedIdentifier and passes true as the third argument. Case 2 skips a
	/// keyword token and uses its text as an unquoted name. Every case assigns result, so the out
	/// parameter is set unless an exception is thrown.
	/// </summary>
	public void ParseTokenIdentifier(out AstTokenIdentifier result)
	{
		switch(GetWayNode().Data)
		{
			case 0 : {
				Get();
				result = new AstTokenIdentifier(this.SQLContext, this.currentToken.val, false);
				break;
			}
			case 1 : {
				Get();
				result = new AstTokenIdentifier(this.SQLContext, Helpers.ExtractQuotedIdentifier(this.currentToken.val, StringResolver.Decode("", 61185), StringResolver.Decode("", 61185)), true);
				break;
			}
			case 2 : {
				SkipKeywordToken();
				result = new AstTokenIdentifier(this.SQLContext, this.currentToken.val, false);
				break;
			}
			default : throw new System.Exception(StringResolver.Decode("", 61205));
		}
	}
	/// <summary>
	/// Only case 1 sets Sort, to Desc. Case 0 consumes the token and leaves Sort at the
	/// constructor's value. The null-ordering part consumes one token, then stores NullsFirst or
	/// NullsLast.
	/// </summary>
	public void ParseOrderByItem(out SQLOrderByItem result)
	{
		result = new SQLOrderByItem(this.SQLContext);
		ParseExpressionItem(out result.Expression);
		if(GetWayNode().Data == 1)
		{
			switch(GetWayNode().Data)
			{
				case 0 : Get();break;
				case 1 : {
					Get();
					result.Sort = SQLOrderByOrders.Desc;
					break;
				}
				default : throw new System.Exception(StringResolver.Decode("", 61205));
			}
		}
		if(GetWayNode().Data == 1)
		{
			Get();
			switch(GetWayNode().Data)
			{
				case 0 : {
					Get();
					result.NullOrdering = SQLOrderByNullOrdering.NullsFirst;
					break;
				}
				case 1 : {
					Get();
					result.NullOrdering = SQLOrderByNullOrdering.NullsLast;
					break;
				}
				default : throw new System.Exception(StringResolver.Decode("", 61205));
			}
		}
	}
	public void ParseExpressionItem(out SQLExpressionItem result)
	{
		ParseOrExpression2(out result);
	}
	/// <summary>
	/// Case 1 parses a nested group: one opening token, the expressions into a new
	/// SQLSubQueryExpressions, then one closing token. The cast is needed because result is typed
	/// as the base class.
	/// </summary>
	public void ParseSubQueryExpression(out SQLSubQueryExpression result)
	{
		switch(GetWayNode().Data)
		{
			case 0 : ParseSubQuerySelectExpression(out result);break;
			case 1 : {
				Get();
				result = new SQLSubQueryExpressions(this.SQLContext);
				ParseSubQueryExpressions((SQLSubQueryExpressions)result);
				Get();
				break;
			}
			default : throw new System.Exception(StringResolver.Decode("", 61205));
		}
	}
	public void ParseSubQuerySelectExpression(out SQLSubQueryExpression result)
	{
		result = new SQLSubQuerySelectExpression(this.SQLContext);
		// If result.Extender holds a different type, this cast throws InvalidCastException.
		OracleSQLSubQueryExtender extender = (OracleSQLSubQueryExtender)result.Extender;
		SQLSubQuerySelectExpression select = (SQLSubQuerySelectExpression)result;
		// The select list is required. The from, where, hierarchical, group-by, having and model
		// parts are each optional and tried only in this fixed order.
		ParseSelectList(select);
		if(GetWayNode().Data == 1)
			ParseFromClause(out select.From);
		if(GetWayNode().Data == 1)
		{
			Get();
			ParseOrExpression(out select.Where);
		}
		switch(GetWayNode().Data)
		{
			case 1 : ParseHierarchicalQueryClause(out extender.HierarchicalQueryClause);break;
			case 0 : break;
			default : throw new System.Exception(StringResolver.Decode("", 61205));
		}
		if(GetWayNode().Data == 1)
			ParseGroupByList(out select.GroupBy);
		if(GetWayNode().Data == 1)
		{
			Get();
			ParseOrExpression(out select.Having);
		}
		if(GetWayNode().Data == 1)
			ParseModelClause(out extender.ModelClause);
	}
	public void ParseSelectList(SQLSubQuerySelectExpression result)
	{
		// Every token consumed while the branch value is 1 is collected here before the select
		// mode is read.
		IList<Token> hints = new List<Token>();
		OracleSQLSubQueryExtender extender = (OracleSQLSubQueryExtender)result.Extender;
		Get();
		while(GetWayNode().Data == 1)
		{
			Get();
			hints.Add(this.currentToken);
		}
		if(hints.Count > 0)
		{
			foreach(Token hint in hints)
			{
				string token = hint.val;
				// Only the first hint starting with the decoded prefix is used, and the break
				// ignores the rest.
				if(token.StartsWith(StringResolver.Decode("", 62648)))
				{
					// Substring(3, Length - 5) drops the first three and last two characters. A
					// 12-character token keeps indices 3 through 9, seven characters. Tokens
					// shorter than five characters make the length negative and throw
					// ArgumentOutOfRangeException.
					string prepared = token.Substring(3, token.Length - 5).Trim().Replace(StringResolver.Decode("", 57371), StringResolver.Decode("", 60417));
					extender.OptimizerHints = prepared;
					break;
				}
			}
		}
		// Case 0 stores null, meaning no mode was written. Cases 1 to 3 consume the keyword and
		// store an All, Distinct or Unique node.
		switch(GetWayNode().Data)
		{
			case 0 : result.SelectMode = null;break;
			case 1 : {
				Get();
				result.SelectMode = new SQLSubQuerySelectModeAll(this.SQLContext);
				break;
			}
			case 2 : {
				Get();
				result.SelectMode = new SQLSubQuerySelectModeDistinct(this.SQLContext);
				break;
			}
			case 3 : {
				Get();
				result.SelectMode = new SQLSubQuerySelectModeUnique(this.SQLContext);
				break;
			}
			default : throw new System.Exception(StringResolver.Decode("", 61205));
		}
		ParseSelectItems(out result.SelectItems);
	}
	/// <summary>
	/// After the leading token, the source list is parsed only for branch value 1. Otherwise the
	/// clause node stays empty.
	/// </summary>
	public void ParseFromClause(out SQLFromClause result)
	{
		result = new SQLFromClause(this.SQLContext);
		Get();
		if(GetWayNode().Data == 1)
		{
			ParseFromSourceList(result);
		}
	}
	/// <summary>
	/// Builds one flat OR node rather than a nested chain. For a OR b OR c, the node is created at
	/// the first separator holding a, then gets b and c. When no separator follows, result stays
	/// the single and-expression, unwrapped.
	/// </summary>
	public void ParseOrExpression(out SQLExpressionItem result)
	{
		SQLExpressionOr orExpression = null;
		ParseAndExpression(out result);
		while(GetWayNode().Data == 1)
		{
			Get();
			if(orExpression == null)
			{
				orExpression = new SQLExpressionOr(this.SQLContext);
				orExpression.Add(result);
			}
			ParseAndExpression(out result);
			orExpression.Add(result);
		}
		if(orExpression != null)
			result = orExpression;
	}
	/// <summary>
	/// Two token orders are accepted. Case 0 reads an optional start-with, then the connect-by
	/// part. Case 1 uses OracleSQLHierarchicalQueryClause2, reads the connect-by first and then a
	/// required start-with. Either can set NoCycle when the branch after two tokens is 1.
	/// </summary>
	public void ParseHierarchicalQueryClause(out OracleSQLHierarchicalQueryClause result)
	{
		switch(GetWayNode().Data)
		{
			case 0 : {
				result = new OracleSQLHierarchicalQueryClause(this.SQLContext);
				if(GetWayNode().Data == 1)
				{
					Get();
					Get();
					ParseOrExpression(out result.StartWith);
				}
				Get();
				Get();
				switch(GetWayNode().Data)
				{
					case 1 : {
						Get();
						result.NoCycle = true;
						break;
					}
					case 0 : break;
					default : throw new System.Exception(StringResolver.Decode("", 61205));
				}
				ParseOrExpression(out result.ConnectBy);
				break;
			}
			case 1 : {
				result = new OracleSQLHierarchicalQueryClause2(this.SQLContext);
				Get();
				Get();
				switch(GetWayNode().Data)
				{
					case 1 : {
						Get();
						result.NoCycle = true;
						break;
					}
					case 0 : break;
					default : throw new System.Exception(StringResolver.Decode("", 61205));
				}
				ParseOrExpression(out result.ConnectBy);
				Get();
				Get();
				ParseOrExpression(out result.StartWith);
				break;
			}
			default : throw new System.Exception(StringResolver.Decode("", 61205));
		}
	}
	/// <summary>
	/// Two leading tokens are followed by at least one expression, plus one more after a token each
	/// time the branch value is 1.
	/// </summary>
	public void ParseGroupByList(out SQLGroupByList result)
	{
		result = new SQLGroupByList(this.SQLContext);
		Get();
		Get();
		SQLExpressionItem item;
		ParseExpressionItem(out item);
		result.Add(item);
		while(GetWayNode().Data == 1)
		{
			Get();
			ParseExpressionItem(out item);
			result.Add(item);
		}
	}
	/// <summary>
	/// Cell reference options and return-rows are optional and checked in that order. Model
	/// references repeat while the branch value is 1, and the main model is always parsed last.
	/// </summary>
	public void ParseModelClause(out OracleSQLModelClause result)
	{
		result = new OracleSQLModelClause(this.SQLContext);
		Get();
		if(GetWayNode().Data == 1)
		{
			ParseCellReferenceOptions(out result.CellReferenceOptions);
		}
		if(GetWayNode().Data == 1)
		{
			ParseReturnRowsClause(out result.ReturnRows);
		}
		while(GetWayNode().Data == 1)
		{
			OracleSQLModelReference reference;
			ParseModelReference(out reference);
			result.Add(reference);
		}
		ParseModelMain(out result.MainModel);
	}
	/// <summary>
	/// Each of the two parts has a third case that consumes nothing and records None, so NavType
	/// and UniqueType are always set. SingleReference consumes three tokens, against two for
	/// Dimension.
	/// </summary>
	public void ParseCellReferenceOptions(out OracleSQLModelCellReferenceOptions result)
	{
		result = new OracleSQLModelCellReferenceOptions(this.SQLContext);
		switch(GetWayNode().Data)
		{
			case 0 : {
				Get();
				Get();
				result.NavType = OracleNavType.Ignore;
				break;
			}
			case 1 : {
				Get();
				Get();
				result.NavType = OracleNavType.Keep;
				break;
			}
			case 2 : result.NavType = OracleNavType.None;break;
			default : throw new System.Exception(StringResolver.Decode("", 61205));
		}
		switch(GetWayNode().Data)
		{
			case 0 : {
				Get();
				Get();
				result.UniqueType = OracleUniqueType.Dimension;
				break;
			}
			case 1 : {
				Get();
				Get();
				Get();
				result.UniqueType = OracleUniqueType.SingleReference;
				break;
			}
			case 2 : result.UniqueType = OracleUniqueType.None;break;
			default : throw new System.Exception(StringResolver.Decode("", 61205));
		}
	}
	/// <summary>
	/// One token is consumed before the All or Updated keyword and one after it.
	/// </summary>
	public void ParseReturnRowsClause(out OracleSQLModelReturnRowsClause result)
	{
		result = new OracleSQLModelReturnRowsClause(this.SQLContext);
		Get();
		switch(GetWayNode().Data)
		{
			case 0 : {
				Get();
				result.ReturnRows = OracleReturnRowsType.All;
				break;
			}
			case 1 : {
				Get();
				result.ReturnRows = OracleReturnRowsType.Updated;
				break;
			}
			default : throw new System.Exception(StringResolver.Decode("", 61205));
		}
		Get();
	}
	/// <summary>
	/// Sequence: one token, the name, two tokens, a nested sub-select, one closing token, the
	/// column clauses, then optional cell reference options.
	/// </summary>
	public void ParseModelReference(out OracleSQLModelReference result)
	{
		result = new OracleSQLModelReference(this.SQLContext);
		Get();
		ParseTokenIdentifier(out result.Name);
		Get();
		Get();
		ParseSubSelectStatement(out result.SubQuery);
		Get();
		ParseModelColumnClauses(out result.ColumnClauses);
		if(GetWayNode().Data == 1)
		{
			ParseCellReferenceOptions(out result.CellReferenceOptions);
		}
	}
	/// <summary>
	/// The name is optional and read only after one token. The column clauses and the rules clause
	/// are both required.
	/// </summary>
	public void ParseModelMain(out OracleSQLModelMain result)
	{
		result = new OracleSQLModelMain(this.SQLContext);
		if(GetWayNode().Data == 1)
		{
			Get();
			ParseTokenIdentifier(out result.Name);
		}
		ParseModelColumnClauses(out result.ColumnClauses);
		if(GetWayNode().Data == 1)
		{
			ParseCellReferenceOptions(out result.CellReferenceOptions);
		}
		ParseModelRulesClause(out result.RulesClause);
	}
	/// <summary>
	/// Partition is created only for branch value 1, and its alias is optional. Each of the two
	/// column lists is preceded by three tokens, and one token closes the clause.
	/// </summary>
	public void ParseModelColumnClauses(out OracleSQLModelColumnClauses result)
	{
		result = new OracleSQLModelColumnClauses(this.SQLContext);
		if(GetWayNode().Data == 1)
		{
			result.Partition = new AstNodeWithList(this.SQLContext);
			AstNodeWithList expressions = result.Partition;
			ParseNodeListClause(expressions);
			if(GetWayNode().Data == 1)
			{
				ParseTokenIdentifier(out result.PartitionAlias);
			}
		}
		Get();
		Get();
		Get();
		ParseColumnsList(out result.Columns1);
		Get();
		Get();
		Get();
		ParseColumnsList(out result.Columns2);
		Get();
	}
	/// <summary>
	/// Case 0 consumes nothing and stores None. Upsert becomes UpsertAll when one more token
	/// follows.
	/// </summary>
	public void ParseModelRulesClause(out OracleSQLModelRulesClause result)
	{
		result = new OracleSQLModelRulesClause(this.SQLContext);
		OracleSQLModelRuleItem ruleItem;
		Get();
		switch(GetWayNode().Data)
		{
			case 0 : result.UpdateType = OracleSQLModelUpdateType.None;break;
			case 1 : {
				Get();
				result.UpdateType = OracleSQLModelUpdateType.Update;
				break;
			}
			case 2 : {
				Get();
				result.UpdateType = OracleSQLModelUpdateType.Upsert;
				if(GetWayNode().Data == 1)
				{
					Get();
					result.UpdateType = OracleSQLModelUpdateType.UpsertAll;
				}
				break;
			}
			default : throw new System.Exception(StringResolver.Decode("", 61205));
		}
		// Case 0 stores None without consuming. Case 1 consumes one keyword for Automatic or
		// Sequental, then one more token.
		switch(GetWayNode().Data)
		{
			case 0 : result.OrderType = OracleSQLModelOrderType.None;break;
			case 1 : {
				switch(GetWayNode().Data)
				{
					case 0 : {
						Get();
						result.OrderType = OracleSQLModelOrderType.Automatic;
						break;
					}
					case 1 : {
						Get();
						result.OrderType = OracleSQLModelOrderType.Sequental;
						break;
					}
					default : throw new System.Exception(StringResolver.Decode("", 61205));
				}
				Get();
				break;
			}
			default : throw new System.Exception(StringResolver.Decode("", 61205));
		}
		// The third token's text is kept as an AstTokenNumber and is not converted to an integer
		// here. The until expression is optional and wrapped by one token on each side.
		if(GetWayNode().Data == 1)
		{
			Get();
			Get();
			Get();
			result.IterateCount = new AstTokenNumber(this.SQLContext, this.currentToken.val);
			Get();
			if(GetWayNode().Data == 1)
			{
				Get();
				Get();
				ParseOrExpression(out result.IterateUntil);
				Get();
			}
		}
		// The rule list opens with one token, holds at least one rule with a separator token
		// before each further rule, and ends with one closing token.
		Get();
		ParseModelRuleItem(out ruleItem);
		result.Add(ruleItem);
		while(GetWayNode().Data == 1)
		{
			Get();
			ParseModelRuleItem(out ruleItem);
			result.Add(ruleItem);
		}
		Get();
	}
}
