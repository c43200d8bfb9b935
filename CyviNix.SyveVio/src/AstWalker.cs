/*
 * Flattens an SQL syntax tree into an ordered list of WalkItem events, all built by the
 * constructor through a recursive Walk. Walk picks a handler by node type. Most nodes record
 * NodeEnter, then their children in GetMyChildren order, then NodeExit. Sub-selects, WITH items,
 * subquery expressions and FROM sources reorder their children or add ScopeEnter events. The
 * scopeLinks map ties a node to the nodes whose ScopeEnter follows its NodeEnter, so a link counts
 * only if it is registered before that node is entered.
 */
using System.Collections;
using System.Collections.Generic;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

/// <summary>
/// One recorded event: the stage reached and the node it applies to.
/// </summary>
internal struct WalkItem
{
  public WalkStage Stage;
  public AstNodeBase Node;

  public WalkItem(WalkStage stage, AstNodeBase node)
  {
    this.Stage = stage;
    this.Node = node;
  }
}

internal class AstWalker
{
  private readonly IList<WalkItem> items = new List<WalkItem>();
  /// <summary>
  /// Lists keep insertion order, and linking the same pair twice gives two ScopeEnter events.
  /// </summary>
  private readonly IDictionary<AstNodeBase, IList<AstNodeBase>> scopeLinks = new Dictionary<AstNodeBase, IList<AstNodeBase>>();

  public IList<WalkItem> Items
  {
    get
    {
      return this.items;
    }
  }

  private void LinkScope(AstNodeBase precedingNode, AstNodeBase currentNode)
  {
    IList<AstNodeBase> linkedNodes;
    if (this.scopeLinks.TryGetValue(precedingNode, out linkedNodes))
    {
      linkedNodes.Add(currentNode);
    }
    else
    {
      linkedNodes = new List<AstNodeBase>();
      linkedNodes.Add(currentNode);
      this.scopeLinks.Add(precedingNode, linkedNodes);
    }
  }

  private void AddItem(WalkStage stage, AstNodeBase node)
  {
    this.items.Add(new WalkItem(stage, node));
    IList<AstNodeBase> linkedNodes;
    // Only NodeEnter pulls in linked scopes; the recursive call passes ScopeEnter, so it never
    // goes deeper than one level.
    if (stage == WalkStage.NodeEnter && this.scopeLinks.TryGetValue(node, out linkedNodes))
    {
      foreach (AstNodeBase linkedNode in linkedNodes)
        this.AddItem(WalkStage.ScopeEnter, linkedNode);
    }
  }

  private void WalkChildren(AstNodeBase node)
  {
    this.AddItem(WalkStage.NodeEnter, node);
    var arrayList = new ArrayList();
    node.GetMyChildren(arrayList);
    foreach (AstNodeBase child in arrayList)
      this.Walk(child);
    this.AddItem(WalkStage.NodeExit, node);
  }

  private void WalkSubSelect(SQLSubSelectStatement node)
  {
    this.AddItem(WalkStage.NodeEnter, node);
    var arrayList = new ArrayList();
    node.GetMyChildren(arrayList);
    SQLWithClause withClause = node.WithClause;
    if (withClause != null)
    {
      this.Walk(withClause);
      // The WITH clause is walked first and then removed from the list so it is not visited twice;
      // ORDER BY is held back and walked after every other child.
      arrayList.Remove(withClause);
    }
    SQLOrderByClause orderBy = node.OrderBy;
    if (orderBy != null)
      arrayList.Remove(orderBy);
    foreach (AstNodeBase child in arrayList)
      this.Walk(child);
    if (orderBy != null)
      this.Walk(orderBy);
    this.AddItem(WalkStage.NodeExit, node);
  }

  private void WalkWithItem(SQLWithClauseItem withItem)
  {
    SQLSubSelectStatement subQuery = withItem.SubQuery;
    // A WITH item with a subquery opens its scope when the first union branch is entered. Without
    // a subquery, it opens right after its own NodeEnter. Either link is set before WalkChildren
    // runs.
    if (subQuery != null)
    {
      AstNodeBase firstUnion = withItem.SubQuery.FirstUnionSubQuery();
      if (firstUnion != null)
        this.LinkScope(firstUnion, withItem);
    }
    else
    {
      this.LinkScope(withItem, withItem);
    }
    this.WalkChildren(withItem);
  }

  private void WalkSubQuery(SQLSubQuerySelectExpression node)
  {
    this.AddItem(WalkStage.NodeEnter, node);
    var arrayList = new ArrayList();
    node.GetMyChildren(arrayList);
    SQLFromClause from = node.From;
    // FROM is walked before the remaining children, so its scope events come before those of the
    // other parts.
    if (from != null)
    {
      this.Walk(from);
      arrayList.Remove(from);
    }
    foreach (AstNodeBase child in arrayList)
      this.Walk(child);
    this.AddItem(WalkStage.NodeExit, node);
  }

  private void WalkFromSource(SQLFromSource source)
  {
    this.AddItem(WalkStage.NodeEnter, source);
    IList arrayList = new ArrayList();
    source.GetMyChildren(arrayList);
    SQLJoinKind joinKind = source.JoinKind;
    if (joinKind != null)
      arrayList.Remove(joinKind);
    SQLExpressionItem joinOn = source.JoinOn;
    if (joinOn != null)
      arrayList.Remove(joinOn);
    foreach (AstNodeBase child in arrayList)
      this.Walk(child);
    // Group sources get no ScopeEnter of their own. Other sources record it after their inner
    // children but before the join kind and ON condition.
    if (!(source is SQLFromGroup))
      this.AddItem(WalkStage.ScopeEnter, source);
    if (joinKind != null)
      this.Walk(joinKind);
    if (joinOn != null)
      this.Walk(joinOn);
    this.AddItem(WalkStage.NodeExit, source);
  }

  private void Walk(AstNodeBase node)
  {
    // Type checks run in this order and the first match wins; any other node gets the plain enter,
    // children, exit walk.
    SQLSubSelectStatement subSelect = node as SQLSubSelectStatement;
    if (subSelect != null)
    {
      this.WalkSubSelect(subSelect);
      return;
    }
    SQLWithClauseItem withItem = node as SQLWithClauseItem;
    if (withItem != null)
    {
      this.WalkWithItem(withItem);
      return;
    }
    SQLSubQuerySelectExpression subQuerySelectExpression = node as SQLSubQuerySelectExpression;
    if (subQuerySelectExpression != null)
    {
      this.WalkSubQuery(subQuerySelectExpression);
      return;
    }
    SQLFromSource source = node as SQLFromSource;
    if (source != null)
    {
      this.WalkFromSource(source);
      return;
    }
    this.WalkChildren(node);
  }

  /// <summary>
  /// Items is complete once the constructor returns.
  /// </summary>
  public AstWalker(AstNodeBase node)
  {
    this.Walk(node);
  }
}
}
