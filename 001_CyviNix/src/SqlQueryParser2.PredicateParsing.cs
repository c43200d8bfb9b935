/*
 * Recursive-descent routines that turn the token stream into syntax-tree nodes for SQL predicates,
 * AND/NOT chains, model rule items, column references, aliases and comma-style lists. Each routine
 * reads GetWayNode().Data to pick a branch, calls Get to step over tokens it does not store, and
 * builds its nodes on the shared SQLContext before handing them back through an out parameter.
 * Routines call one another top-down: AND calls NOT, NOT calls the predicate parser, and
 * predicates call the expression, comparison and list parsers. Every switch here ends in a default
 * that throws an Exception, so an unexpected selector value stops the parse.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using System.Xml.Serialization;
using CyviNix.SyveVio;

internal partial class SqlQueryParser2 : BaseParser {
	/// <summary>
	/// Chooses the update type from the selector. Case 0 consumes nothing, case 1 gives Update, and
	/// case 2 gives Upsert, which becomes UpsertAll if one more token follows. The cell assignment
	/// comes next, then an optional order-by clause, one skipped token, and the rule's expression.
	/// </summary>
	public void ParseModelRuleItem(
		out OracleSQLModelRuleItem ruleItem
	) {
		ruleItem = new OracleSQLModelRuleItem(SQLContext);
		switch(GetWayNode().Data) {
			case 0:
				ruleItem.UpdateType = OracleSQLModelUpdateType.None;
				break;
			case 1:
				Get();
				ruleItem.UpdateType = OracleSQLModelUpdateType.Update;
				break;
			case 2:
				Get();
				ruleItem.UpdateType = OracleSQLModelUpdateType.Upsert;
				if (GetWayNode().Data == 1)
				{
					Get();
					ruleItem.UpdateType = OracleSQLModelUpdateType.UpsertAll;
				}
				break;
			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
		ParseCellAssignment(out ruleItem.CellAssignment);
		if (GetWayNode().Data == 1)
			ParseOrderByClause(out ruleItem.OrderByClause);
		// Steps over the token between the cell assignment or order-by and the expression; without
		// it, the expression parse would start one token early.
		Get();
		ParseExpressionItem(out ruleItem.Expression);
	}

	/// <summary>
	/// Reads the measure column, skips one token, then reads at least one value expression. Each
	/// further value is preceded by a skipped separator, and values are added in the order read. A
	/// final Get consumes the closing token.
	/// </summary>
	public void ParseCellAssignment(
		out OracleSQLModelCellAssignment cellAssignment
	) {
		cellAssignment = new OracleSQLModelCellAssignment(SQLContext);
		ParseObjectColumn(out cellAssignment.MeasureColumn);
		Get();
		ParseValueExpression(out AstNode value);
		cellAssignment.Add(value);
		while(GetWayNode().Data == 1)
		{
			Get();
			ParseValueExpression(out AstNode nextValue);
			cellAssignment.Add(nextValue);
		}
		Get();
	}

	/// <summary>
	/// Each qualifier, and then the final name or keyword, is passed to Insert with index 0 in the
	/// order it is read. A qualifier is consumed, with its trailing separator token, for as long as
	/// the selector returns 1.
	/// </summary>
	public void ParseObjectColumn(
		out SQLObjectColumn column
	) {
		column = new SQLObjectColumn(SQLContext);
		while (GetWayNode().Data == 1)
		{
			ParseTokenIdentifier(out AstTokenIdentifier qualifier);
			column.Insert(0, qualifier);
			Get();
		}
		switch(GetWayNode().Data) {
			case 0:
				ParseTokenIdentifier(out AstTokenIdentifier name);
				column.Insert(0, name);
				break;
			case 1:
				Get();
				// Here the column part is a decoded keyword rather than an identifier, and it is
				// inserted at the same position as a name would be.
				column.InsertKeyword(0, StringResolver.Decode("", 57496), false, 2);
				break;
			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
		if (GetWayNode().Data == 1)
		{
			Get();
			ParseQualifiedName(out column.DBLink);
		}
		// The three consumed tokens form the marker that sets OuterJoin; the column stores no
		// token for it.
		if (GetWayNode().Data == 1)
		{
			Get();
			Get();
			Get();
			column.OuterJoin = true;
		}
	}

	/// <summary>
	/// Selector 0 parses an OR-level expression and returns early; selector 1 falls through to the
	/// general expression parser. Either way, the result comes back typed as AstNode.
	/// </summary>
	public void ParseValueExpression(
		out AstNode value
	) {
		switch(GetWayNode().Data) {
			case 0:
				ParseOrExpression(out SQLExpressionItem orExpression);
				value = orExpression;
				return;
			case 1:
				break;
			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
		ParseExpressionItem(out SQLExpressionItem expression);
		value = expression;
	}

	/// <summary>
	/// Two skipped tokens are echoed as two keywords in the list's own text. Case 0 writes the
	/// items between opening and closing symbols, with a separator symbol and a space before each
	/// item after the first. Case 1 writes a bare separated list with no enclosing symbols. The
	/// fluent calls append in the order written, so reordering them changes the output text.
	/// </summary>
	public void ParseNodeListClause(
		AstNodeWithList list
	) {
		Get();
		Get();
		list.Keyword(StringResolver.Decode("", 61415)).Space().Keyword(StringResolver.Decode("", 62173));
		switch(GetWayNode().Data) {
			case 0:
				Get();
				ParseExpressionItem(out SQLExpressionItem first);
				list.Space();
				list.Symbol(StringResolver.Decode("", 60557)).Add(first);
				while(GetWayNode().Data == 1)
				{
					Get();
					ParseExpressionItem(out SQLExpressionItem next);
					list.Symbol(StringResolver.Decode("", 58699)).Space().Add(next);
				}
				Get();
				list.Symbol(StringResolver.Decode("", 60589));
				return;
			case 1:
				break;
			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
		ParseExpressionItem(out SQLExpressionItem expression);
		list.Space().Add(expression);
		while(GetWayNode().Data == 1)
		{
			Get();
			ParseExpressionItem(out SQLExpressionItem nextExpression);
			list.Symbol(StringResolver.Decode("", 58699)).Space().Add(nextExpression);
		}
	}

	/// <summary>
	/// Holds at least one column; more are read while the selector returns 1, each after a skipped
	/// separator.
	/// </summary>
	public void ParseColumnsList(
		out OracleSQLModelColumnsList columns
	) {
		columns = new OracleSQLModelColumnsList(SQLContext);
		ParseModelColumn(out OracleSQLModelColumn column);
		columns.Add(column);
		while(GetWayNode().Data == 1)
		{
			Get();
			ParseModelColumn(out OracleSQLModelColumn nextColumn);
			columns.Add(nextColumn);
		}
	}

	public void ParseModelColumn(
		out OracleSQLModelColumn column
	) {
		column = new OracleSQLModelColumn(SQLContext);
		ParseExpressionItem(out column.Expression);
		// An alias node is created only when the selector returns 1. AsKeyword is set only if a
		// second check also returns 1 and consumes a token before the alias name.
		if (GetWayNode().Data == 1)
		{
			column.Alias = new SQLAliasExpressionAlias(SQLContext);
			if (GetWayNode().Data == 1)
			{
				Get();
				((SQLAliasExpressionAlias)column.Alias).AsKeyword = true;
			}
			ParseAlias(column.Alias);
		}
	}

	/// <summary>
	/// Stores either an identifier token or a string token as the alias; both branches leave the
	/// alias filled.
	/// </summary>
	public void ParseAlias(
		SQLAliasExpression alias
	) {
		switch(GetWayNode().Data) {
			case 0:
				ParseTokenIdentifier(out AstTokenIdentifier identifier);
				alias.Alias = identifier;
				return;
			case 1:
				ParseTokenString(out AstTokenString text);
				alias.Alias = text;
				break;
			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
	}

	public void ParseSelectItems(
		out SQLSelectItems items
	) {
		items = new SQLSelectItems(SQLContext);
		// When the selector is not 1, the method returns an empty item collection rather than
		// null.
		if (GetWayNode().Data != 1)
			return;
		ParseSelectItem11(out SQLSelectItem item);
		items.Add(item);
		while(GetWayNode().Data == 1)
		{
			Get();
			ParseSelectItem11(out SQLSelectItem nextItem);
			items.Add(nextItem);
		}
	}

	public void ParseExpressionList(
		out SQLExpressionList list
	) {
		list = new SQLExpressionList(SQLContext);
		ParseExpressionItem(out SQLExpressionItem item);
		list.Add(item);
		while(GetWayNode().Data == 1)
		{
			Get();
			ParseExpressionItem(out SQLExpressionItem nextItem);
			list.Add(nextItem);
		}
	}

	/// <summary>
	/// Builds a flat node instead of a nested one. For a AND b AND c, the first loop pass creates
	/// one SQLExpressionAnd holding a, and the passes then add b and c, giving three operands. A
	/// single operand is returned unwrapped.
	/// </summary>
	public void ParseAndExpression(
		out SQLExpressionItem expression
	) {
		SQLExpressionAnd andExpression = null;
		ParseNotExpression(out expression);
		while(GetWayNode().Data == 1)
		{
			Get();
			if (andExpression == null)
			{
				andExpression = new SQLExpressionAnd(SQLContext);
				andExpression.Add(expression);
			}
			ParseNotExpression(out expression);
			andExpression.Add(expression);
		}
		if (andExpression != null)
			expression = andExpression;
	}

	public void ParseNotExpression(
		out SQLExpressionItem expression
	) {
		// NOT applies recursively: two NOT tokens before x give Not(Not(x)).
		switch(GetWayNode().Data) {
			case 0:
				Get();
				ParseNotExpression(out expression);
				expression = new SQLExpressionNot(SQLContext, expression);
				break;
			case 1:
				ParsePredicate(out expression);
				break;
			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
	}

	public void ParsePredicate(
		out SQLExpressionItem predicate
	) {
		// Cases 0, 2 and 3 build a complete predicate and return: a bracketed OR expression, an
		// EXISTS-style subquery, or a built-in logical function with grouped parameters. Case 1
		// falls through to the comparison forms below.
		switch(GetWayNode().Data) {
			case 0:
				Get();
				ParseOrExpression(out predicate);
				Get();
				predicate = new SQLExpressionBrackets(SQLContext, predicate);
				return;
			case 1:
				break;
			case 2:
				Get();
				Get();
				predicate = new SQLExpressionExists(SQLContext);
				ParseSubSelectStatement(out ((SQLExpressionExists)predicate).SubQuery);
				Get();
				return;
			case 3:
			{
				Get();
				Get();
				ParseGroupedExpressionList(out SQLExpressionList parameters);
				Get();
				predicate = new SQLExpressionLogicalFunction(SQLContext);
				((SQLExpressionLogicalFunction)predicate).Name = new SQLQualifiedName(SQLContext);
				((SQLExpressionLogicalFunction)predicate).Name.Add(new AstTokenBuiltin(SQLContext, StringResolver.Decode("", 63295)));
				((SQLExpressionLogicalFunction)predicate).Params = parameters;
				return;
			}
			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}

		switch(GetWayNode().Data) {
			case 0:
				// Selector 0 leaves the left operand null, and that null flows into whichever node
				// the next switch builds.
				predicate = null;
				break;
			case 1:
				ParseExpressionItem(out predicate);
				break;
			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}

		// Shared by the IS and IN branches; the other negatable forms set HaveNot directly on
		// their nodes.
		bool hasNot = false;
		switch(GetWayNode().Data) {
			case 0:
			{
				Get();
				// Builds a binary node whose operator and right-hand constant are both decoded
				// keywords; which constant is used depends on the inner selector.
				SQLOperator isOperator = new SQLOperator(SQLContext, StringResolver.Decode("", 59121));
				SQLExpressionConstant constant = new SQLExpressionConstant(SQLContext);
				switch(GetWayNode().Data) {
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
				predicate = new SQLExpressionOperatorBinary(SQLContext, predicate, isOperator, constant);
				return;
			}
			case 1:
			{
				ParseComparisonOperator(out SQLOperator comparison);
				// Case 0 takes a plain right-hand expression. Case 1 hands the left operand and
				// operator to ParseComparisonTail for a set comparison.
				switch(GetWayNode().Data) {
					case 0:
						predicate = new SQLExpressionOperatorBinary(SQLContext, predicate, comparison);
						ParseExpressionItem(out ((SQLExpressionOperatorBinary)predicate).RExpression);
						return;
					case 1:
						ParseComparisonTail(predicate, comparison, out predicate);
						return;
					default:
						throw new Exception(StringResolver.Decode("", 61205));
				}
			}
			case 2:
				Get();
				if (GetWayNode().Data == 1)
				{
					Get();
					hasNot = true;
				}
				Get();
				// The optional token read before this sets HaveNot on the resulting IS node.
				predicate = new SQLExpressionIsNull(SQLContext, predicate);
				((SQLExpressionIs)predicate).HaveNot = hasNot;
				return;
			case 3:
			{
				// The LIKE node replaces predicate before the optional negation is read, so
				// HaveNot is set on the node that is returned.
				SQLExpressionLikeTemplate like = new SQLExpressionLikeTemplate(SQLContext, predicate);
				predicate = like;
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
				return;
			}
			case 4:
			{
				// The left operand is passed to the constructor and also assigned to LExpression.
				// Min and Max are separated by one skipped token.
				SQLExpressionBetween between = new SQLExpressionBetween(SQLContext, predicate);
				between.LExpression = predicate;
				predicate = between;
				if (GetWayNode().Data == 1)
				{
					Get();
					between.HaveNot = true;
				}
				Get();
				ParseExpressionItem(out between.Min);
				Get();
				ParseExpressionItem(out between.Max);
				return;
			}
			case 5:
			{
				if (GetWayNode().Data == 1)
				{
					Get();
					hasNot = true;
				}
				Get();
				// The value side is parsed as a general expression and then reshaped into an IN
				// node according to its runtime type.
				ParseExpressionItem(out SQLExpressionItem values);
				SQLExpressionIn inExpression;
				if (values is SQLExpressionSelect subSelect)
				{
					SQLExpressionInSubQuery inSubQuery = new SQLExpressionInSubQuery(SQLContext, predicate);
					inSubQuery.SubQuery = subSelect.SubQuery;
					// The subquery is moved to the new node, and the old node's reference is
					// cleared before Dispose, so the old node no longer holds it.
					subSelect.SubQuery = null;
					values.Dispose();
					inExpression = inSubQuery;
				}
				else
				{
					SQLExpressionInSet inSet = new SQLExpressionInSet(SQLContext, predicate);
					if (values is SQLExpressionExpressionList valueList)
					{
						// The item list is moved whole and detached from the old node before that
						// node is disposed.
						inSet.SetItems = valueList.Items;
						valueList.Items = null;
						values.Dispose();
					}
					else
					{
						inSet.SetItems = new SQLExpressionList(SQLContext);
						// A single bracketed value is unwrapped. For x IN (5), the set gets one
						// item, 5, and the bracket node is disposed after its inner expression is
						// detached.
						if (values is SQLExpressionBrackets brackets)
						{
							values = brackets.LExpression;
							brackets.LExpression = null;
							brackets.Dispose();
						}
						inSet.SetItems.Add(values);
					}
					inExpression = inSet;
				}
				inExpression.HaveNot = hasNot;
				predicate = inExpression;
				return;
			}
			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
	}

	public void ParseComparisonOperator(
		out SQLOperator comparison
	) {
		// All nine accepted selector values consume exactly one token. The operator text is then
		// read from currentToken.Text2, which is why Get must run before the SQLOperator is
		// created.
		switch(GetWayNode().Data) {
			case 0:
			case 1:
			case 2:
			case 3:
			case 4:
			case 5:
			case 6:
			case 7:
			case 8:
				Get();
				break;
			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
		comparison = new SQLOperator(SQLContext, currentToken.Text2);
	}

	public void ParseComparisonTail(
		SQLExpressionItem left,
		SQLOperator comparison,
		out SQLExpressionItem result
	) {
		// Selector 0 keeps All, 1 gives Some and 2 gives Any.
		SQLCompareWithSet compareType = SQLCompareWithSet.All;
		switch(GetWayNode().Data) {
			case 0:
				Get();
				break;
			case 1:
				Get();
				compareType = SQLCompareWithSet.Some;
				break;
			case 2:
				Get();
				compareType = SQLCompareWithSet.Any;
				break;
			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
		// After one skipped token, the right side is either a subquery or an expression list,
		// followed by a closing skipped token. CompareType is set last, through the shared base
		// type.
		Get();
		switch(GetWayNode().Data) {
			case 0:
				result = new SQLExpressionCompWithSubQuery(SQLContext, left, comparison);
				ParseSubSelectStatement(out ((SQLExpressionCompWithSubQuery)result).SubQuery);
				break;
			case 1:
				result = new SQLExpressionCompWithSetSetOfExpressions(SQLContext, left, comparison);
				ParseExpressionList(out ((SQLExpressionCompWithSetSetOfExpressions)result).Items);
				break;
			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
		Get();
		((SQLExpressionCompWithSet)result).CompareType = compareType;
	}

	public void ParseGroupedExpressionList(
		out SQLExpressionList list
	) {
		// Returns null rather than an empty list when no parameters start here; ParsePredicate
		// stores that null in Params as is.
		list = null;
		if (GetWayNode().Data != 1)
			return;
		list = new SQLExpressionList(SQLContext);
		while (true)
		{
			AstTokenIdentifier name = null;
			// A named argument is an identifier, a skipped token and then an expression. The three
			// are rewritten into a node list with a decoded symbol between spaces.
			if (GetWayNode().Data == 1)
			{
				ParseTokenIdentifier(out name);
				Get();
			}
			ParseExpressionItem(out SQLExpressionItem expression);
			if (name != null)
			{
				SQLExpressionNodeList namedExpression = new SQLExpressionNodeList(SQLContext);
				AstNodeWithList nodes = new AstNodeWithList(SQLContext);
				namedExpression.Items = nodes;
				nodes.Add(name);
				nodes.Space().Symbol(StringResolver.Decode("", 62967)).Space().Add(expression);
				list.Add(namedExpression);
			}
			else
				list.Add(expression);
			if (GetWayNode().Data != 1)
				break;
			Get();
		}
	}

	public void ParseRowValue(
		out SQLExpressionItem row
	) {
		// Requires at least two expressions, each preceded by a skipped token. For example, three
		// expressions give three Items in the order read. The final Get consumes the closing
		// token.
		row = new SQLExpressionExpressionList(SQLContext);
		((SQLExpressionExpressionList)row).Items = new SQLExpressionList(SQLContext);
		Get();
		ParseExpressionItem(out SQLExpressionItem first);
		((SQLExpressionExpressionList)row).Items.Add(first);
		Get();
		ParseExpressionItem(out SQLExpressionItem second);
		((SQLExpressionExpressionList)row).Items.Add(second);
		while(GetWayNode().Data == 1)
		{
			Get();
			ParseExpressionItem(out SQLExpressionItem next);
			((SQLExpressionExpressionList)row).Items.Add(next);
		}
		Get();
	}
}
