using System;
using System.Collections;
using System.Collections.Generic;

namespace CyviNix.SyveVio
{
  public class AstNodeWithCollection : AstNode
  {
    public List<AstNode> Items = new List<AstNode>();

    public override void Dispose()
    {
      base.Dispose();
      Items.Clear();
      Items = null;
    }

    public AstNodeWithCollection(BaseSQLContext sqlContext) : base(sqlContext) { }

    public AstNodeWithCollection(BaseSQLContext sqlContext, Type itemClass) : base(sqlContext)
    {
      ItemClass = itemClass;
    }

    Type itemClass;
    public Type ItemClass
    {
      get { return itemClass; }
      set { SetItemClass(value); }
    }

    public int Count
    {
      get { return GetCount(); }
      set { SetCount(value); }
    }

    public AstNode this[int index]
    {
      get { return Items[index]; }
    }

    int GetCount()
    {
      return Items.Count;
    }

    void SetCount(int count)
    {
      Helpers.IListSetSize(Items, count, true);
    }

    void SetItemClass(Type newItemClass)
    {
      if (itemClass != newItemClass)
      {
        itemClass = newItemClass;
        for (int index = 0; index < Count; ++index)
        {
          AstNode _new = (AstNode)Activator.CreateInstance(itemClass, SQLContext);
          _new.Assign(Items[index]);
          Items[index] = _new;
        }
      }
    }

    public override void Assign(object source)
    {
      base.Assign(source);
      if (source is AstNodeWithCollection)
      {
        Clear();
        for (int index = 0; index < ((AstNodeWithCollection)source).Count; ++index)
          Add().Assign(((AstNodeWithCollection)source)[index]);
      }
    }

    public override void GetMyChildren(IList list)
    {
      base.GetMyChildren(list);
      int childIndexForClass = FindFirstChildIndexForClass(typeof (AstNodeWithCollection));
      for (int index = Count - 1; index >= 0; --index)
        list.Insert(childIndexForClass, this[index]);
    }

    public override void MoveSubQueryInProxy(object parameter, Type cls)
    {
      base.MoveSubQueryInProxy(parameter, cls);
      if (itemClass == typeof(SQLSubSelectStatement) || itemClass.IsSubclassOf(typeof(SQLSubSelectStatement)))
      {
        for (int index = 0; index < Count; ++index)
        {
          AstNodeBase node = Items[index];
          if (node != null)
          {
            Items.RemoveAt(index);
            Items.Insert(index, (AstNode)Activator.CreateInstance(cls, SQLContext, parameter, this, node));
          }
        }
      }
    }

    public AstNode Add()
    {
      AstNode astNode = (AstNode)Activator.CreateInstance(itemClass, SQLContext);
      Items.Add(astNode);
      return astNode;
    }

    public void Delete(int index)
    {
      AstNode astNode = this[index];
      if (astNode != null)
        astNode.Dispose();
      Items.RemoveAt(index);
    }

    public void Clear()
    {
      for (int index = 0; index < Count; ++index)
      {
        AstNode astNode = this[index];
        astNode.Dispose();
      }
      Items.Clear();
    }

    public AstNode Insert(int index)
    {
      AstNode astNode = (AstNode)Activator.CreateInstance(itemClass, SQLContext);
      Items.Insert(index, astNode);
      return astNode;
    }

    public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
    {
      base.BuildSQLDirect(builder, format);
    }
  }

  public class AstAliasExpressionsList : AstNodeWithList
  {
    public AstAliasExpressionsList(BaseSQLContext sqlContext) : base(sqlContext) { }

    public SQLAliasExpression this[int index]
    {
      get { return GetItem(index); }
      set { SetItem(index, value); }
    }

    SQLAliasExpression GetItem(int index)
    {
      return (SQLAliasExpression)(Items[index]);
    }

    void SetItem(int index, SQLAliasExpression item)
    {
      Items[index] = (AstNode)item;
    }

    public int Add(SQLAliasExpression item)
    {
      return base.Add(item);
    }

    public int Remove(SQLAliasExpression item)
    {
      return base.Remove(item);
    }

    public SQLAliasExpression Extract(SQLAliasExpression item)
    {
      return (SQLAliasExpression)base.Extract(item);
    }

    public SQLAliasExpression Extract(int index)
    {
      return (SQLAliasExpression)base.Extract(index);
    }

    public void Insert(int index, SQLAliasExpression obj)
    {
      base.Insert(index, obj);
    }
  }

  public abstract class AstNodeVisitor
  {
    protected abstract object EnterIntoNode(AstNodeBase node, AstNodeBase parent, object parentParam);

    void VisitNode(AstNodeBase node, AstNodeBase parent, object parentParam)
    {
      object nodeParam = EnterIntoNode(node, parent, parentParam);
      try
      {
        foreach (AstNodeBase myChild in GetNodeChildren(node, nodeParam, parent, parentParam))
          VisitNode(myChild, node, nodeParam);
      }
      finally
      {
        ExitFromNode(node, nodeParam, parent, parentParam);
      }
    }

    protected virtual ArrayList GetNodeChildren(AstNodeBase node, object nodeParam, AstNodeBase parent, object parentParam)
    {
      ArrayList list = new ArrayList();
      node.GetMyChildren(list);
      return list;
    }

    protected virtual void ExitFromNode(AstNodeBase node, object nodeParam, AstNodeBase parent, object parentParam)
    {
    }

    protected void Visit(AstNodeBase rootNode, object param)
    {
      VisitNode(rootNode, null, param);
    }
  }

  public class AstException : Exception
  {
    public AstException() {}
    public AstException(string message) : base(message)
    {
    }
    public AstException(string message, Exception internalException) : base(message, internalException)
    {
    }
  }

  // The 1.x copies of these expression classes; CyviNix.SyveVio builds its own (superset) copies of all of them,
  // some in CyviNix.SyveVio's SQLExpression.cs beside other classes, so these stay out of the build.
#if SYVEVIO_V1_EXPRESSIONS
  public class SQLAliasEqualsExpression : SQLAliasExpression
  {
    public SQLAliasEqualsExpression(BaseSQLContext sqlContext) : base(sqlContext) { }
  }

  public class SQLAliasExpressionAlias : SQLAliasExpression
  {
    public SQLAliasExpressionAlias(BaseSQLContext sqlContext) : base(sqlContext) { }

    public bool AsKeyword;

    public override void Assign(object source)
    {
      base.Assign(source);
      if (source is SQLAliasExpressionAlias)
        AsKeyword = ((SQLAliasExpressionAlias)source).AsKeyword;
    }

    public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
    {
      if (SQLContext.SyntaxProvider != null && SQLContext.SyntaxProvider.IsAsKeywordInExpressionAliasMandatory() ||
          builder.AsKeywordInExpressionAlias == SkipKeywordMode.No && AsKeyword ||
          builder.AsKeywordInExpressionAlias == SkipKeywordMode.DefaultValue)
      {
        builder.WriteKeyword(ResourceStrings.Decode("", 61221));
        builder.Space();
      }
      base.BuildSQLDirect(builder, format);
    }
  }

  public class SQLExpressionOperation : SQLExpressionExpressionItem
  {
    public SQLExpressionOperation(BaseSQLContext sqlContext) : base(sqlContext) { }

    public SQLExpressionOperation(BaseSQLContext sqlContext, SQLExpressionItem lExpression) : base(sqlContext, lExpression) { }

    public override void RemoveLExpression(SQLExpressionItem e)
    {
      if (Helpers.oij(LExpression, e))
        Helpers.Free<SQLExpressionItem>(ref LExpression);
    }

    public override void RestoreLExpression(SQLExpressionItem e)
    {
      if (LExpression == null)
        LExpression = e.Clone(SQLContext);
    }

    public override SQLExpressionItem FindExpressionItem(out SQLExpressionItem ei)
    {
      ei = LExpression;
      return this;
    }
  }

  public class SQLExpressionCompWithSetSetOfExpressions : SQLExpressionCompWithSet
  {
    public SQLExpressionList Items;

    public SQLExpressionCompWithSetSetOfExpressions(BaseSQLContext sqlContext) : base(sqlContext) { }

    public SQLExpressionCompWithSetSetOfExpressions(BaseSQLContext sqlContext, SQLExpressionItem lExpression, SQLOperator operatorObj) : base(sqlContext, lExpression, operatorObj) { }

    protected override void GetASTFields(AstFieldList l)
    {
      base.GetASTFields(l);
      l.Add(typeof(SQLExpressionCompWithSetSetOfExpressions).GetField("Items", Helpers.oib));
    }

    public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
    {
      base.BuildSQLDirect(builder, format);
      builder.WriteSymbol(ResourceStrings.Decode("", 60557));
      if (Items != null)
      {
        using (AstNodeWithList itemList = new AstNodeWithList(SQLContext))
        {
          itemList.AddSymbol(ResourceStrings.Decode("", 58699));
          itemList.AddSpace();
          Items.BuildList(builder, format, itemList);
        }
      }
      builder.WriteSymbol(ResourceStrings.Decode("", 60589));
    }
  }

  public class SQLExpressionExpressionList : SQLExpressionItem
  {
    public SQLExpressionList Items;

    public SQLExpressionExpressionList(BaseSQLContext sqlContext) : base(sqlContext) { }

    protected override void GetASTFields(AstFieldList l)
    {
      base.GetASTFields(l);
      l.Add(typeof(SQLExpressionExpressionList).GetField("Items", Helpers.oib));
    }

    public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
    {
      builder.WriteSymbol(ResourceStrings.Decode("", 60557));
      if (Items != null)
      {
        using (AstNodeWithList itemList = new AstNodeWithList(SQLContext))
        {
          itemList.AddSymbol(ResourceStrings.Decode("", 58699));
          itemList.AddSpace();
          Items.BuildList(builder, format, itemList);
        }
      }
      builder.WriteSymbol(ResourceStrings.Decode("", 60589));
    }
  }

  public class SQLExpressionLogicalOperation : SQLExpressionOperation
  {
    public SQLExpressionLogicalOperation(BaseSQLContext sqlContext) : base(sqlContext) { }

    public SQLExpressionLogicalOperation(BaseSQLContext sqlContext, SQLExpressionItem lExpression) : base(sqlContext, lExpression) { }

    public override bool IsLogical()
    {
      return true;
    }
  }

  public class SQLExpressionIsValue : SQLExpressionIs
  {
    public SQLExpressionIsValue(BaseSQLContext sqlContext) : base(sqlContext) { }

    public SQLExpressionIsValue(BaseSQLContext sqlContext, SQLExpressionItem lExpression) : base(sqlContext, lExpression) { }

    public AstNode Value;

    protected override void GetASTFields(AstFieldList l)
    {
      base.GetASTFields(l);
      l.Add(GetType().GetField("Value", Helpers.oib));
    }

    public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
    {
      base.BuildSQLDirect(builder, format);
      builder.Space();
      if (Value != null)
        Value.BuildSQL(builder, format);
    }
  }

  public class SQLExpressionLogicalFunction : SQLExpressionFunction
  {
    public SQLExpressionLogicalFunction(BaseSQLContext sqlContext) : base(sqlContext) { }

    public override bool IsLogical()
    {
      return true;
    }
  }

  public class SQLExpressionMethodCall : SQLExpressionExpressionItem
  {
    public SQLExpressionMethodCall(BaseSQLContext sqlContext) : base(sqlContext) { }

    public SQLExpressionMethodCall(BaseSQLContext sqlContext, SQLExpressionItem lExpression) : base(sqlContext, lExpression) { }

    public SQLExpressionItem MethodCall;

    protected override void GetASTFields(AstFieldList l)
    {
      base.GetASTFields(l);
      l.Add(typeof(SQLExpressionMethodCall).GetField("MethodCall", Helpers.oib));
    }

    public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
    {
      base.BuildSQLDirect(builder, format);
      builder.WriteSymbol(ResourceStrings.Decode("", 61880));
      BuildASTField(MethodCall, builder, format);
    }
  }
#endif
}
