using System.Collections;
using System.Collections.Generic;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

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
    node.GetMyChildren((IList) arrayList);
    foreach (AstNodeBase child in arrayList)
      this.Walk(child);
    this.AddItem(WalkStage.NodeExit, node);
  }

  private void WalkSubSelect(SQLSubSelectStatement node)
  {
    this.AddItem(WalkStage.NodeEnter, (AstNodeBase) node);
    var arrayList = new ArrayList();
    node.GetMyChildren((IList) arrayList);
    SQLWithClause withClause = node.WithClause;
    if (withClause != null)
    {
      this.Walk((AstNodeBase) withClause);
      arrayList.Remove((object) withClause);
    }
    SQLOrderByClause orderBy = node.OrderBy;
    if (orderBy != null)
      arrayList.Remove((object) orderBy);
    foreach (AstNodeBase child in arrayList)
      this.Walk(child);
    if (orderBy != null)
      this.Walk((AstNodeBase) orderBy);
    this.AddItem(WalkStage.NodeExit, (AstNodeBase) node);
  }

  private void WalkWithItem(SQLWithClauseItem withItem)
  {
    SQLSubSelectStatement subQuery = withItem.SubQuery;
    if (subQuery != null)
    {
      AstNodeBase firstUnion = (AstNodeBase) withItem.SubQuery.FirstUnionSubQuery();
      if (firstUnion != null)
        this.LinkScope(firstUnion, (AstNodeBase) withItem);
    }
    else
    {
      this.LinkScope((AstNodeBase) withItem, (AstNodeBase) withItem);
    }
    this.WalkChildren((AstNodeBase) withItem);
  }

  private void WalkSubQuery(SQLSubQuerySelectExpression node)
  {
    this.AddItem(WalkStage.NodeEnter, (AstNodeBase) node);
    var arrayList = new ArrayList();
    node.GetMyChildren((IList) arrayList);
    SQLFromClause from = node.From;
    if (from != null)
    {
      this.Walk((AstNodeBase) from);
      arrayList.Remove((object) from);
    }
    foreach (AstNodeBase child in arrayList)
      this.Walk(child);
    this.AddItem(WalkStage.NodeExit, (AstNodeBase) node);
  }

  private void WalkFromSource(SQLFromSource bin)
  {
    this.AddItem(WalkStage.NodeEnter, (AstNodeBase) bin);
    IList arrayList = (IList) new ArrayList();
    bin.GetMyChildren(arrayList);
    SQLJoinKind joinKind = bin.JoinKind;
    if (joinKind != null)
      arrayList.Remove((object) joinKind);
    SQLExpressionItem joinOn = bin.JoinOn;
    if (joinOn != null)
      arrayList.Remove((object) joinOn);
    foreach (AstNodeBase child in arrayList)
      this.Walk(child);
    if (!(bin is SQLFromGroup))
      this.AddItem(WalkStage.ScopeEnter, (AstNodeBase) bin);
    if (joinKind != null)
      this.Walk((AstNodeBase) joinKind);
    if (joinOn != null)
      this.Walk((AstNodeBase) joinOn);
    this.AddItem(WalkStage.NodeExit, (AstNodeBase) bin);
  }

  private void Walk(AstNodeBase node)
  {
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
    SQLFromSource bin = node as SQLFromSource;
    if (bin != null)
    {
      this.WalkFromSource(bin);
      return;
    }
    this.WalkChildren(node);
  }

  public AstWalker(AstNodeBase node)
  {
    this.Walk(node);
  }
}
}
