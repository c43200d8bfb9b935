/*
 * Walks a parsed SQL tree and binds names to what they refer to: table and function sources,
 * column references, and the output fields of each select and action. A chain of MatchState
 * objects carries the sources seen so far (values) and the finished actions (entries). Lookups
 * scan these lists from the end, so the most recently added source is tried first. GetChildren
 * reorders or prunes each node's children, ComputeState makes the per-node state, and FinishNode
 * binds each node once its children are done. visitedActions and visitedSources are never cleared,
 * so they carry over between runs on the same instance.
 */
using System.Collections;

internal class ColumnResolver : TreeTraversal
{
	/// <summary>
	/// Actions whose fields have already been built. Null until the first MarkActionDone, which
	/// counts as none done.
	/// </summary>
	private ArrayList visitedActions;
	private ArrayList visitedSources;
	/// <summary>
	/// Passed on to CollectResults each time a source's result fields are filled.
	/// </summary>
	private bool expandAll;

	internal ColumnResolver(bool expandAll)
	{
		this.expandAll = expandAll;
	}

	#region Result fields

	/// <summary>
	/// Returns the bound LinkItem only when the expression, after UnwrapLeft, is a ColumnReference
	/// with a Column. A literal or computed expression yields null.
	/// </summary>
	private LinkItem GetColumn(SqlExpression aExpression)
	{
		ColumnReference kReference = SqlHelpers.UnwrapLeft(aExpression) as ColumnReference;

		if ((kReference != null) && (kReference.Column != null))
			return kReference.Column;

		return null;
	}

	/// <summary>
	/// Turns one select item into at most one scope field. Without a resolved column, only the
	/// alias is recorded through AddFieldFromSource, and nothing is added when there is no alias
	/// either. With a column, the field mirrors the matching result of the column's Target when one
	/// exists; otherwise it is built from the link itself.
	/// </summary>
	private void AddAliasedField(FragmentMatch aMatch, AliasedExpression aItem)
	{
		LinkItem kColumn = GetColumn(aItem.Expression);

		if (kColumn == null)
		{
			if (aItem.Alias != null)
				aMatch.Scope.AddFieldFromSource(aItem.Alias.Alias);
			return;
		}

		FieldDefinition kField;

		if (kColumn.Target == null)
			kField = aMatch.Scope.AddField(kColumn);
		else
		{
			// Returns -1 when the target source exposes no result with the link's name. The field
			// is then built from the link alone.
			int kIndex = kColumn.Target.Results.IndexOfName(kColumn);
			if (kIndex != -1)
			{
				kField = aMatch.Scope.AddNew();
				kField.OnSourceChanged(kColumn.Target.Results[kIndex]);
			}
			else
				kField = aMatch.Scope.AddField(kColumn);
		}

		kField.Expression = "";

		if (aItem.Alias != null)
		{
			// An alias replaces whatever name the field took from its source. The alias node is
			// cloned with the field's context rather than inserted directly.
			kField.Name.ClearItems();
			kField.Name.PrependItem(aItem.Alias.Alias.CloneNode(kField.Context));
		}
	}

	/// <summary>
	/// Adds one field per result of the source and skips results for which HasRelation is true.
	/// </summary>
	private void AddSourceFields(FragmentMatch aMatch, SqlNode aSource)
	{
		for (int A = 0; A < aSource.Results.Count; A++)
		{
			if (aSource.Results[A].HasRelation())
				continue;

			FieldDefinition kField = aMatch.Scope.AddNew();
			kField.OnSourceChanged(aSource.Results[A]);
		}
	}

	/// <summary>
	/// Recurses into nested ExpressionList3 nodes, so nested source lists are flattened in order.
	/// </summary>
	private void AddListFields(FragmentMatch aMatch, ExpressionList3 aList)
	{
		for (int A = 0; A < aList.Count; A++)
		{
			SqlNode kItem = aList[A];

			if (kItem is ExpressionList3)
				AddListFields(aMatch, (ExpressionList3)kItem);
			else
				AddSourceFields(aMatch, kItem);
		}
	}

	/// <summary>
	/// Rebuilds the scope from scratch on every call. FinishNode calls it after the fragment's
	/// children are resolved, so the LinkItems it reads already have their Targets. A KeywordNode
	/// item expands every source under From, and a TableReference2 item expands only its bound
	/// source.
	/// </summary>
	private void BuildSelectFields(FragmentMatch aMatch)
	{
		aMatch.Scope.ClearItems();

		if (aMatch.SelectItems == null)
			return;

		for (int A = 0; A < aMatch.SelectItems.Count; A++)
		{
			SqlNode2 kItem = aMatch.SelectItems[A];

			if (kItem is AliasedExpression)
				AddAliasedField(aMatch, (AliasedExpression)kItem);
			else if ((kItem is TableReference2) && (aMatch.From != null) && (((TableReference2)kItem).DatabaseObject != null) && (((TableReference2)kItem).DatabaseObject.Source != null))
				AddSourceFields(aMatch, ((TableReference2)kItem).DatabaseObject.Source);
			else if ((kItem is KeywordNode) && (aMatch.From != null))
				AddListFields(aMatch, aMatch.From);
		}
	}

	/// <summary>
	/// Starts from the first fragment's scope of the subquery when there is one, then binds
	/// ColumnNamesList by position. Example: the subquery yields 2 fields and 3 names are listed,
	/// so names 0 and 1 rebind the existing fields and name 2 appends a new one.
	/// </summary>
	private void BuildActionFields(Action aAction)
	{
		aAction.ColumnScope.ClearItems();

		if (aAction.SubQuery != null)
		{
			FragmentMatch kFirst = aAction.SubQuery.FindFirst();
			aAction.ColumnScope.OnSourceChanged(kFirst.Scope);
		}

		if (aAction.ColumnNamesList == null)
			return;

		for (int A = 0; A < aAction.ColumnNamesList.Count; A++)
		{
			FieldDefinition kField;

			if (A < aAction.ColumnScope.Count)
				kField = aAction.ColumnScope[A];
			else
				kField = aAction.ColumnScope.AddNew();

			kField.BindReference(aAction.ColumnNamesList[A]);
		}
	}

	/// <summary>
	/// CollectResults first fills Results from the current state. An explicit column-name list then
	/// rebinds them by position and appends fields when it is longer.
	/// </summary>
	private void BindColumnNames(SqlNode aSource, object aState)
	{
		aSource.CollectResults(((MatchState)aState).entries, ((MatchState)aState).values, expandAll);

		ExtenderList kNames = aSource.ColumnNamesList;

		if (kNames == null)
			return;

		for (int A = 0; A < kNames.Count; A++)
		{
			FieldDefinition kField;

			if (A < aSource.Results.Count)
				kField = aSource.Results[A];
			else
				kField = aSource.Results.AddNew();

			kField.BindReference(kNames[A]);
		}
	}

	#endregion

	#region Source resolution

	/// <summary>
	/// A single-part name is first matched against finished actions, newest first, and a hit sets
	/// Provider. Otherwise Source comes from the cache by the name's text, and failing that from
	/// LookupItem on the full name. Both bindings are reset first, so a rerun never keeps a stale
	/// one.
	/// </summary>
	private void ResolveObjectReference(ObjectReference aReference, object aState)
	{
		aReference.Provider = null;

		if (aReference.Source != null)
			aReference.Source = null;

		EmitInfo kEmit = ((TreeNode2)aReference).Context.Configuration;

		for (int A = ((MatchState)aState).entries.Count - 1; A >= 0; A--)
		{
			if ((aReference.FromObj != null) && (aReference.FromObj.Count == 1) && (aReference.FromObj[0] is CasedTextNode)
				&& (((TreeNode2)aReference).Context.CompareNames(((Action)((MatchState)aState).entries[A]).Name, (CasedTextNode)aReference.FromObj[0]) == 0))
			{
				aReference.Provider = (Action)((MatchState)aState).entries[A];
				break;
			}
		}

		if (aReference.Provider == null)
		{
			if ((aReference.FromObj.Count == 1) && (aReference.FromObj[0] is CasedTextNode))
				aReference.Source = kEmit.Cache.FindByName(aReference.FromObj[0].Text);

			if (aReference.Source == null)
				aReference.Source = kEmit.LookupItem(aReference.FromObj);
		}

		// Runs after Provider or Source is set, so CollectResults can see the binding.
		BindColumnNames(aReference, aState);

		if (aReference.FromObj != null)
			aReference.FromObj.Source = aReference;
	}

	/// <summary>
	/// Resolves the function the same way as an object reference, through the cache and then
	/// LookupItem, but never matches against actions.
	/// </summary>
	private void ResolveFunctionCall(FunctionCall2 aCall, object aState)
	{
		if (aCall.Source != null)
			aCall.Source = null;

		EmitInfo kEmit = ((TreeNode2)aCall).Context.Configuration;

		if ((aCall.Name.Count == 1) && (aCall.Name[0] is CasedTextNode))
			aCall.Source = kEmit.Cache.FindByName(aCall.Name[0].Text);

		if (aCall.Source == null)
			aCall.Source = kEmit.LookupItem(aCall.Name);

		BindColumnNames(aCall, aState);

		if (aCall.Name != null)
			aCall.Name.Source = aCall;
	}

	/// <summary>
	/// An existing binding is kept. ClearBindings resets it before each run. Both passes scan from
	/// the newest value.
	/// </summary>
	private void ResolveTableReference(TableReference aTable, object aState)
	{
		if (aTable.Source != null)
			return;

		ArrayList kValues = ((MatchState)aState).values;

		// first pass: aliases and plain names
		for (int A = kValues.Count - 1; A >= 0; A--)
		{
			SqlNode kSource = (SqlNode)kValues[A];

			// The first pass accepts three kinds of match. One is an alias match. Another is an
			// unaliased source whose Source.Comment equals the single-part name, compared after
			// ToUpper. The last is an unaliased object or function whose name parts are equal to
			// this reference.
			if ((aTable.Count == 1) && (kSource.Alias != null) && (aTable[0] is CasedTextNode) && (kSource.Alias.Alias != null)
				&& (((TreeNode2)aTable).Context.CompareNames(kSource.Alias.Alias, (CasedTextNode)aTable[0]) == 0))
				aTable.Source = kSource;
			else if ((kSource.Alias == null) && (aTable.Count == 1) && (aTable[0] is CasedTextNode) && (kSource.Source != null)
				&& !string.IsNullOrEmpty(kSource.Source.Comment) && (kSource.Source.Comment.ToUpper() == aTable[0].Text.ToUpper()))
				aTable.Source = kSource;
			else if ((kSource is ObjectReference) && (kSource.Alias == null) && ((TreeNode2)aTable).Context.ItemsEqual(((ObjectReference)kSource).FromObj, aTable))
				aTable.Source = kSource;
			else if ((kSource is FunctionCall2) && (kSource.Alias == null) && ((TreeNode2)aTable).Context.ItemsEqual(((FunctionCall2)kSource).Name, aTable))
				aTable.Source = kSource;

			if (aTable.Source != null)
				break;
		}

		// second pass: object names regardless of alias
		if (aTable.Source == null)
		{
			for (int A = kValues.Count - 1; A >= 0; A--)
			{
				SqlNode kSource = (SqlNode)kValues[A];

				if ((kSource is ObjectReference) && ((TreeNode2)aTable).Context.ItemsEqual(((ObjectReference)kSource).FromObj, aTable))
					aTable.Source = kSource;
				else if ((kSource is FunctionCall2) && ((TreeNode2)aTable).Context.ItemsEqual(((FunctionCall2)kSource).Name, aTable))
					aTable.Source = kSource;

				if (aTable.Source != null)
					break;
			}
		}

		// Once bound, the name parts are cleared and the reference keeps only its Source.
		if (aTable.Source != null)
			aTable.ClearItems();
	}

	/// <summary>
	/// Finds the source a column reference belongs to, newest value first. The last item of the
	/// link is treated as the qualifier and is removed on a qualified match, which leaves the
	/// column name. Example: a two-item link whose last item equals the alias of a source loses
	/// that item and gets the source as its Target.
	/// </summary>
	private void ResolveLinkItem(LinkItem aLink, object aState)
	{
		ControlBase kMatcher = ((TreeNode2)aLink).Context.Connection;
		ArrayList kValues = ((MatchState)aState).values;

		for (int A = kValues.Count - 1; A >= 0; A--)
		{
			SqlNode kSource = (SqlNode)kValues[A];

			if ((aLink.Count > 1) && (kSource.Alias != null) && (aLink[aLink.Count - 1] is CasedTextNode)
				&& (((TreeNode2)aLink).Context.CompareNames(kSource.Alias.Alias, (CasedTextNode)aLink[aLink.Count - 1]) == 0))
			{
				aLink.RemoveLast();
				aLink.Target = kSource;
				break;
			}

			if ((kSource.Alias == null) && (aLink.Count == 2) && (aLink[aLink.Count - 1] is CasedTextNode) && (kSource.Source != null)
				&& !string.IsNullOrEmpty(kSource.Source.Comment) && (kSource.Source.Comment.ToUpper() == aLink[aLink.Count - 1].Text.ToUpper()))
			{
				aLink.RemoveLast();
				aLink.Target = kSource;
				break;
			}

			if ((kSource.Alias == null) && (kSource is ObjectReference) && (((ObjectReference)kSource).FromObj != null) && (((ObjectReference)kSource).FromObj.Count > 0)
				&& (((ObjectReference)kSource).FromObj[0] is CasedTextNode) && (aLink.Count == 2) && (aLink[aLink.Count - 1] is CasedTextNode)
				&& (((TreeNode2)aLink).Context.CompareNames((CasedTextNode)((ObjectReference)kSource).FromObj[0], (CasedTextNode)aLink[aLink.Count - 1]) == 0))
			{
				aLink.RemoveLast();
				aLink.Target = kSource;
				break;
			}

			// For an unaliased object source, FindInsertIndex gives how many trailing parts of the
			// link match the object's name. Those parts are dropped and DBLink is disposed.
			// Without such a match, the source is accepted only if it has the column, and continue
			// skips the generic check below.
			if ((aLink.Count > 1) && (kSource is ObjectReference) && (kSource.Alias == null))
			{
				int kPrefixCount = kMatcher.FindInsertIndex(aLink, ((ObjectReference)kSource).FromObj);
				if (kPrefixCount >= 0)
				{
					for (int B = 0; B < kPrefixCount; B++)
						aLink.RemoveLast();
					SqlHelpers.DisposeAndClear<ClauseList2>(ref aLink.DBLink);
					aLink.Target = kSource;
					break;
				}

				if (kMatcher.FindColumnIndex(aLink, kSource.Results) == -1)
					continue;

				aLink.Target = kSource;
				break;
			}

			// Reached for other sources, including single-part links. The newest source that has
			// the column wins.
			if (kMatcher.FindColumnIndex(aLink, kSource.Results) != -1)
			{
				aLink.Target = kSource;
				break;
			}
		}

		// The second scan lets aliased sources match by their underlying name, through
		// Source.Comment, the first part of the object name, or a prefix match.
		if (aLink.Target == null)
		{
			for (int A = kValues.Count - 1; A >= 0; A--)
			{
				SqlNode kSource = (SqlNode)kValues[A];

				if ((aLink.Count > 1) && (kSource.Alias != null) && (aLink[aLink.Count - 1] is CasedTextNode) && (kSource.Source != null)
					&& !string.IsNullOrEmpty(kSource.Source.Comment) && (kSource.Source.Comment.ToUpper() == aLink[aLink.Count - 1].Text.ToUpper()))
				{
					aLink.RemoveLast();
					aLink.Target = kSource;
					break;
				}

				if ((kSource.Alias != null) && (kSource is ObjectReference) && (((ObjectReference)kSource).FromObj != null) && (((ObjectReference)kSource).FromObj.Count > 0)
					&& (((ObjectReference)kSource).FromObj[0] is CasedTextNode) && (aLink.Count == 2) && (aLink[aLink.Count - 1] is CasedTextNode)
					&& (((TreeNode2)aLink).Context.CompareNames((CasedTextNode)((ObjectReference)kSource).FromObj[0], (CasedTextNode)aLink[aLink.Count - 1]) == 0))
				{
					aLink.RemoveLast();
					aLink.Target = kSource;
					break;
				}

				if ((aLink.Count > 1) && (kSource is ObjectReference) && (kSource.Alias != null))
				{
					int kPrefixCount = kMatcher.FindInsertIndex(aLink, ((ObjectReference)kSource).FromObj);
					if (kPrefixCount >= 0)
					{
						for (int B = 0; B < kPrefixCount; B++)
							aLink.RemoveLast();
						SqlHelpers.DisposeAndClear<ClauseList2>(ref aLink.DBLink);
						aLink.Target = kSource;
						break;
					}
				}
			}
		}

		if (aLink.Target == null)
			return;

		// On a column match, the link takes the result's name and Group points to that result
		// field. DefaultValue is later read from Group.
		int kIndex = kMatcher.FindColumnIndex(aLink, aLink.Target.Results);

		if (kIndex != -1)
		{
			aLink.CopyFrom(aLink.Target.Results[kIndex].Name);
			aLink.Group = aLink.Target.Results[kIndex];
		}
	}

	#endregion

	#region Column conditions

	/// <summary>
	/// Copies what a comparison learned onto the ColumnNode. The operator is always stored in
	/// Alias, even when the link is unbound. Suffix gets the rendered qualifier: the alias, else
	/// the object or function name, else an empty string. DataType and Prefix come from the
	/// matching result field; when there is none, Prefix is the link's first item.
	/// </summary>
	private void ApplyColumnInfo(ColumnNode aColumn, string aOperator, LinkItem aLink, EmitInfo aEmit)
	{
		aColumn.Alias = aOperator;

		if ((aLink == null) || (aLink.Target == null))
			return;

		if (aLink.Target.Alias != null)
			aColumn.Suffix = aLink.Target.Alias.Alias.RenderToString(((TreeNode2)aLink).Context.PrimarySlot);
		else if (aLink.Target is ObjectReference)
			aColumn.Suffix = ((ObjectReference)aLink.Target).FromObj.RenderToString(((TreeNode2)aLink).Context.PrimarySlot);
		else if (aLink.Target is FunctionCall2)
			aColumn.Suffix = ((FunctionCall2)aLink.Target).Name.RenderToString(((TreeNode2)aLink).Context.PrimarySlot);
		else
			aColumn.Suffix = "";

		aColumn.Constraints = aLink.Target.Source;
		aColumn.DefaultValue = aLink.Group;

		FieldDefinitionList kFields = aLink.Target.Results;
		int kIndex = kFields.IndexOfName(aLink);

		if (kIndex != -1)
		{
			aColumn.DataType = kFields[kIndex].DataType;
			aColumn.Prefix = kFields[kIndex].Name.RenderToString(((TreeNode2)aLink).Context.PrimarySlot);
		}
		else
			aColumn.Prefix = aLink[0].RenderToString(((TreeNode2)aLink).Context.PrimarySlot);
	}

	/// <summary>
	/// Acts only on constant nodes where one operand, after UnwrapLeft, is a ColumnNode and the
	/// other is a ColumnReference.
	/// </summary>
	private void ResolveComparison(InfixOperatorNode aNode, object aState)
	{
		string kOperator = null;

		if (!aNode.IsConstant())
			return;

		SqlExpression kLeft = SqlHelpers.UnwrapLeft(aNode.LExpression);
		SqlExpression kRight = SqlHelpers.UnwrapLeft(aNode.RExpression);

		if ((kLeft == null) || (kRight == null) || !(((kLeft is ColumnNode) && (kRight is ColumnReference)) || ((kRight is ColumnNode) && (kLeft is ColumnReference))))
			return;

		ColumnNode kColumn;
		ColumnReference kReference;

		if (aNode.OperatorObj != null)
			kOperator = aNode.OperatorObj.Text;

		// When the ColumnNode is the left operand, three operator values pass unchanged. Four are
		// swapped in two pairs, and any other value becomes an empty string before
		// ApplyColumnInfo.
		if (kLeft is ColumnNode)
		{
			kColumn = (ColumnNode)kLeft;
			kReference = (ColumnReference)kRight;

			// the column stands on the right side of the operator, so the operator is mirrored
			if ((kOperator == StringDecoder.Decode("", 58430)) || (kOperator == StringDecoder.Decode("", 63144)) || (kOperator == StringDecoder.Decode("", 57684)))
			{
			}
			else if (kOperator == StringDecoder.Decode("", 59625))
				kOperator = StringDecoder.Decode("", 59256);
			else if (kOperator == StringDecoder.Decode("", 59256))
				kOperator = StringDecoder.Decode("", 59625);
			else if (kOperator == StringDecoder.Decode("", 63501))
				kOperator = StringDecoder.Decode("", 59707);
			else if (kOperator == StringDecoder.Decode("", 59707))
				kOperator = StringDecoder.Decode("", 63501);
			else
				kOperator = "";
		}
		else
		{
			// With the ColumnNode on the right, the operator is passed as written.
			kColumn = (ColumnNode)kRight;
			kReference = (ColumnReference)kLeft;
		}

		EmitInfo kEmit = aNode.Context.Configuration;
		ApplyColumnInfo(kColumn, kOperator, kReference.Column, kEmit);
	}

	/// <summary>
	/// The left side must be a ColumnReference. Min and Max are each handled when they are
	/// ColumnNodes, and each gets its own operator value. IsNegated chooses between two pairs,
	/// taken from the values used in the swap table of ResolveComparison.
	/// </summary>
	private void ResolveBetween(BetweenExpression aNode, object aState)
	{
		SqlExpression kLeft = SqlHelpers.UnwrapLeft(aNode.LExpression);

		if (kLeft == null)
			return;

		if (!(kLeft is ColumnReference))
			return;

		EmitInfo kEmit = aNode.Context.Configuration;
		ColumnReference kReference = (ColumnReference)kLeft;
		ColumnNode kColumn;

		SqlExpression kValue = SqlHelpers.UnwrapLeft(aNode.Min);
		if ((kValue != null) && (kValue is ColumnNode))
		{
			kColumn = (ColumnNode)kValue;
			if (aNode.IsNegated)
				ApplyColumnInfo(kColumn, StringDecoder.Decode("", 59256), kReference.Column, kEmit);
			else
				ApplyColumnInfo(kColumn, StringDecoder.Decode("", 63501), kReference.Column, kEmit);
		}

		kValue = SqlHelpers.UnwrapLeft(aNode.Max);
		if ((kValue != null) && (kValue is ColumnNode))
		{
			kColumn = (ColumnNode)kValue;
			if (aNode.IsNegated)
				ApplyColumnInfo(kColumn, StringDecoder.Decode("", 59625), kReference.Column, kEmit);
			else
				ApplyColumnInfo(kColumn, StringDecoder.Decode("", 59707), kReference.Column, kEmit);
		}
	}

	/// <summary>
	/// The pattern text itself serves as the operator. When negated, a fixed prefix is added in
	/// front of it.
	/// </summary>
	private void ResolveLike(LikePredicate aNode, object aState)
	{
		SqlExpression kLeft = SqlHelpers.UnwrapLeft(aNode.LExpression);
		SqlExpression kPattern = SqlHelpers.UnwrapLeft(aNode.Like);

		if (kLeft == null)
			return;

		if ((kPattern == null) || !(kLeft is ColumnReference) || !(kPattern is ColumnNode))
			return;

		EmitInfo kEmit = aNode.Context.Configuration;
		ColumnReference kReference = (ColumnReference)kLeft;
		ColumnNode kColumn = (ColumnNode)kPattern;

		if (aNode.isNegated)
			ApplyColumnInfo(kColumn, StringDecoder.Decode("", 58386) + aNode.pattern, kReference.Column, kEmit);
		else
			ApplyColumnInfo(kColumn, aNode.pattern, kReference.Column, kEmit);
	}

	/// <summary>
	/// Every ColumnNode in the set gets one of two operator values, chosen by Negated. If the left
	/// side is not a ColumnReference, every item is skipped.
	/// </summary>
	private void ResolveInList(NegatableInListNode aNode, object aState)
	{
		SqlExpression kLeft = SqlHelpers.UnwrapLeft(aNode.LExpression);

		for (int A = 0; A < aNode.SetItems.Count; A++)
		{
			SqlExpression kItem = SqlHelpers.UnwrapLeft(aNode.SetItems[A]);

			if (kLeft == null)
				continue;

			if ((kItem == null) || !(kLeft is ColumnReference) || !(kItem is ColumnNode))
				continue;

			EmitInfo kEmit = aNode.Context.Configuration;
			ColumnReference kReference = (ColumnReference)kLeft;
			ColumnNode kColumn = (ColumnNode)kItem;

			if (aNode.Negated)
				ApplyColumnInfo(kColumn, StringDecoder.Decode("", 60315), kReference.Column, kEmit);
			else
				ApplyColumnInfo(kColumn, StringDecoder.Decode("", 63181), kReference.Column, kEmit);
		}
	}

	#endregion

	#region Traversal

	/// <summary>
	/// Climbs the state chain only through FragmentMatch and FragmentList scopes. Any other scope
	/// ends the search with null.
	/// </summary>
	private Action FindEnclosingAction(MatchState aState)
	{
		MatchState kState = aState;

		while (kState != null)
		{
			TreeNode2 kScope = kState.Scope;

			if (kScope is Action)
				return (Action)kScope;

			if (!(kScope is FragmentMatch) && !(kScope is FragmentList))
				return null;

			kState = kState.parent;
		}

		return null;
	}

	protected override ArrayList GetChildren(TreeNode2 aNode, object aState, TreeNode2 aParent, object aParentState)
	{
		ArrayList kChildren = base.GetChildren(aNode, aState, aParent, aParentState);

		// WithClause is moved to the front, then OrderBy is moved in front of it. The result is
		// OrderBy, then WithClause, then the rest.
		if (aNode is BlockNode)
		{
			if (((BlockNode)aNode).WithClause != null)
			{
				int kIndex = kChildren.IndexOf(((BlockNode)aNode).WithClause);
				SqlHelpers.MoveItem(kChildren, kIndex, 0);
			}

			if (((BlockNode)aNode).OrderBy != null)
			{
				int kIndex = kChildren.IndexOf(((BlockNode)aNode).OrderBy);
				SqlHelpers.MoveItem(kChildren, kIndex, 0);
			}

			return kChildren;
		}

		if (aNode is FragmentMatch)
		{
			// From goes first so its sources are in state before select items and conditions
			// resolve. OrderBy goes last so it sees the built select fields.
			if (((FragmentMatch)aNode).From != null)
			{
				int kIndex = kChildren.IndexOf(((FragmentMatch)aNode).From);
				SqlHelpers.MoveItem(kChildren, kIndex, 0);
			}

			if (((FragmentMatch)aNode).OrderBy != null)
			{
				int kIndex = kChildren.IndexOf(((FragmentMatch)aNode).OrderBy);
				SqlHelpers.MoveItem(kChildren, kIndex, kChildren.Count - 1);
			}

			Action kAction = FindEnclosingAction((MatchState)aState);

			if (kAction == null)
				return kChildren;

			// While the action is pending, only the first fragment of its subquery is visited.
			// After it is done, every other fragment is visited and the first one is pruned.
			if (IsActionPending(kAction))
			{
				if (kAction.SubQuery.FindFirst() != aNode)
					kChildren.Clear();
			}
			else
			{
				if (kAction.SubQuery.FindFirst() == aNode)
					kChildren.Clear();
			}

			return kChildren;
		}

		// List items are moved to the front in order and then appended again, so each one is
		// visited twice.
		if (aNode is ExpressionList4)
		{
			ExpressionList4 kList = (ExpressionList4)aNode;

			if (kList.Count <= 0)
				return kChildren;

			for (int A = 0; A < kList.Count; A++)
			{
				int kIndex = kChildren.IndexOf(kList[A]);
				SqlHelpers.MoveItem(kChildren, kIndex, A);
			}

			for (int A = 0; A < kList.Count; A++)
				kChildren.Add(kList[A]);

			return kChildren;
		}

		// Actions and nodes that are not SqlNodes keep their default children.
		if ((aNode is Action) || !(aNode is SqlNode))
			return kChildren;

		SqlNode kSource = (SqlNode)aNode;

		// While a source is pending, its JoinOn is removed. The join condition waits until the
		// source is resolved.
		if (IsSourcePending(kSource))
		{
			if (kSource.JoinOn != null)
				kChildren.Remove(kSource.JoinOn);

			if (!(aNode is ExpressionList3) || (((ExpressionList3)aNode).Count <= 0))
				return kChildren;

			ExpressionList3 kList = (ExpressionList3)aNode;

			for (int A = 0; A < kList.Count; A++)
			{
				int kIndex = kChildren.IndexOf(kList[A]);
				SqlHelpers.MoveItem(kChildren, kIndex, A);
			}

			ArrayList kOrdered = kChildren;
			kChildren = new ArrayList();

			// Each SqlNode child is listed twice. The first visit resolves it and marks it done.
			// The second visit then falls through to the branch below and reaches only its JoinOn.
			for (int A = 0; A < kOrdered.Count; A++)
			{
				object kItem = kOrdered[A];
				kChildren.Add(kItem);
				if (kItem is SqlNode)
					kChildren.Add(kItem);
			}

			return kChildren;
		}

		// An already resolved source exposes only its JoinOn.
		kChildren.Clear();

		if (kSource.JoinOn != null)
			kChildren.Add(kSource.JoinOn);

		return kChildren;
	}

	/// <summary>
	/// Chains a new state to its parent. Mark on BlockNode and FragmentMatch pairs with Rollback in
	/// FinishNode. Object and function names are linked back to their node before the children are
	/// visited. Any exception is swallowed and null is returned as the state.
	/// </summary>
	protected override object ComputeState(TreeNode2 aNode, TreeNode2 aParent, object aState)
	{
		MatchState kState = new MatchState((MatchState)aState, aNode);

		try
		{
			if ((aNode is BlockNode) || (aNode is FragmentMatch))
				kState.Mark();
			else if (aNode is ObjectReference)
				BindFromObject((ObjectReference)aNode);
			else if (aNode is FunctionCall2)
				BindFunctionName((FunctionCall2)aNode);
		}
		catch
		{
			kState = null;
		}

		return kState;
	}

	/// <summary>
	/// The order of the type tests matters. ObjectReference, FunctionCall2 and ExpressionList3 are
	/// checked before the generic SqlNode branch. ExpressionList3 is only marked done and never
	/// becomes a value itself.
	/// </summary>
	protected override void FinishNode(TreeNode2 aNode, object aState, TreeNode2 aParent, object aParentState)
	{
		base.FinishNode(aNode, aState, aParent, aParentState);

		if (aNode is BlockNode)
		{
			((MatchState)aState).Rollback();
			return;
		}

		if (aNode is FragmentMatch)
		{
			BuildSelectFields((FragmentMatch)aNode);
			((MatchState)aState).Rollback();
			return;
		}

		if (aNode is Action)
		{
			// An action's fields are built once. It is then added to entries so later object
			// references can bind to it by name.
			if (!IsActionPending((Action)aNode))
				return;

			MarkActionDone((Action)aNode);
			BuildActionFields((Action)aNode);
			((MatchState)aState).entries.Add(aNode);
			return;
		}

		if (aNode is ExpressionList3)
		{
			MarkSourceDone((ExpressionList3)aNode);
			return;
		}

		if (aNode is ObjectReference)
		{
			if (!IsSourcePending((SqlNode)aNode))
				return;

			ResolveObjectReference((ObjectReference)aNode, aState);
			((MatchState)aState).AddValue((SqlNode)aNode);
			MarkSourceDone((SqlNode)aNode);
			return;
		}

		if (aNode is FunctionCall2)
		{
			if (!IsSourcePending((SqlNode)aNode))
				return;

			ResolveFunctionCall((FunctionCall2)aNode, aState);
			((MatchState)aState).AddValue((SqlNode)aNode);
			MarkSourceDone((SqlNode)aNode);
			return;
		}

		if (aNode is SqlNode)
		{
			if (!IsSourcePending((SqlNode)aNode))
				return;

			BindColumnNames((SqlNode)aNode, aState);
			((MatchState)aState).AddValue((SqlNode)aNode);
			MarkSourceDone((SqlNode)aNode);
			return;
		}

		if (aNode is LinkItem)
		{
			ResolveLinkItem((LinkItem)aNode, aState);
			return;
		}

		if (aNode is TableReference)
		{
			ResolveTableReference((TableReference)aNode, aState);
			return;
		}

		if (aNode is InfixOperatorNode)
		{
			ResolveComparison((InfixOperatorNode)aNode, aState);
			return;
		}

		if (aNode is BetweenExpression)
		{
			ResolveBetween((BetweenExpression)aNode, aState);
			return;
		}

		if (aNode is LikePredicate)
		{
			ResolveLike((LikePredicate)aNode, aState);
			return;
		}

		if (aNode is NegatableInListNode)
			ResolveInList((NegatableInListNode)aNode, aState);
	}

	/// <summary>
	/// Bindings are cleared first because ResolveTableReference keeps any existing Source.
	/// </summary>
	internal void ResolveTree(TreeNode2 aRoot)
	{
		ClearBindings(aRoot);
		MatchState kState = new MatchState(null, aRoot);
		Traverse(aRoot, kState);
	}

	/// <summary>
	/// Seeds the root state with outside actions and sources, so references in the tree can bind to
	/// them.
	/// </summary>
	internal void ResolveWithContext(TreeNode2 aRoot, ArrayList aEntries, ArrayList aValues)
	{
		ClearBindings(aRoot);
		MatchState kState = new MatchState(null, aRoot);
		kState.AddEntries(aEntries);
		kState.AddValues(aValues);
		Traverse(aRoot, kState);
	}

	private void MarkActionDone(Action aAction)
	{
		if (visitedActions == null)
			visitedActions = new ArrayList();

		visitedActions.Add(aAction);
	}

	private bool IsActionPending(Action aAction)
	{
		if (visitedActions == null)
			return true;

		return visitedActions.IndexOf(aAction) == -1;
	}

	private void MarkSourceDone(SqlNode aSource)
	{
		if (visitedSources == null)
			visitedSources = new ArrayList();

		visitedSources.Add(aSource);
	}

	private bool IsSourcePending(SqlNode aSource)
	{
		if (visitedSources == null)
			return true;

		return visitedSources.IndexOf(aSource) == -1;
	}

	/// <summary>
	/// Recursively resets TableReference.Source and LinkItem.Target on the node and all its
	/// descendants.
	/// </summary>
	private void ClearBindings(TreeNode2 aNode)
	{
		if (aNode is TableReference)
			((TableReference)aNode).Source = null;
		else if (aNode is LinkItem)
			((LinkItem)aNode).Target = null;

		ArrayList kChildren = new ArrayList();
		aNode.CollectChildren(kChildren);

		for (int A = 0; A < kChildren.Count; A++)
			ClearBindings((TreeNode2)kChildren[A]);
	}

	/// <summary>
	/// Run from ComputeState, so the name parts point back to their reference before the reference
	/// itself is resolved.
	/// </summary>
	private void BindFromObject(ObjectReference aReference)
	{
		if (aReference.FromObj != null)
			aReference.FromObj.Source = aReference;
	}

	private void BindFunctionName(FunctionCall2 aCall)
	{
		if (aCall.Name != null)
			aCall.Name.Source = aCall;
	}

	#endregion
}
