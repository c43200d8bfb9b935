/*
 * Base class for SQL syntax tree nodes. Child nodes are found by reflection over a list of fields
 * that a subclass fills in GetASTFields, and that list is built once in the constructor.
 * GetMyChildren reads those fields, and every recursive walk, Dispose, removal and datasource
 * search is built on it. Cloning creates a node of the same runtime type through a cached,
 * generated constructor delegate, and then Assign deep-clones each child field into the new node's
 * context.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Emit;

namespace CyviNix.SyveVio
{
  public class AstNodeBase : IDisposable
  {
    private BaseSQLContext sqlContext;
    /// <summary>
    /// Assign copies this value by reference, so a clone shares the same object with its source.
    /// </summary>
    public object Data;
    /// <summary>
    /// Set to null by Dispose, which is what IsAlive checks.
    /// </summary>
    private AstFieldList astFieldList = new AstFieldList();

    protected AstFieldList ASTFieldList
    {
      get
      {
        return this.astFieldList;
      }
    }

    public BaseSQLContext SQLContext
    {
      get
      {
        return this.sqlContext;
      }
    }

    /// <summary>
    /// The virtual GetASTFields runs here, so a subclass override runs before the subclass
    /// constructor body does.
    /// </summary>
    public AstNodeBase(BaseSQLContext sqlContext)
    {
      this.sqlContext = sqlContext;
      this.GetASTFields(this.astFieldList);
    }

    /// <summary>
    /// Children are disposed first, then this node's field list and context are released; after
    /// this, IsAlive returns false.
    /// </summary>
    public virtual void Dispose()
    {
      var children = new ArrayList();
      this.GetMyChildren(children);
      foreach (object child in children)
        ((AstNodeBase) child).Dispose();
      this.astFieldList = null;
      this.sqlContext = null;
    }

    ~AstNodeBase()
    {
    }

    public bool IsAlive()
    {
      return this.astFieldList != null;
    }

    protected virtual void GetASTFields(AstFieldList l)
    {
    }

    /// <summary>
    /// Builds a dynamic method per type that loads its one argument and calls the type's
    /// constructor that takes a BaseSQLContext, caches the delegate, and calls it. Both the cache
    /// lookup and the call happen under the lock on the shared cache, so each type's delegate is
    /// generated only once.
    /// </summary>
    public static AstNodeBase FastConstructor(Type type, BaseSQLContext context)
    {
      lock (Helpers.NodeTypesCache)
      {
        AstNodeBaseDelegate constructor;
        if (!Helpers.NodeTypesCache.TryGetValue(type, out constructor))
        {
          DynamicMethod method = new DynamicMethod(StringLookup.GetInternedString("", 63455), type, new Type[] { typeof (BaseSQLContext) }, typeof (AstNodeBase).Module, true);
          ILGenerator generator = method.GetILGenerator();
          generator.Emit(OpCodes.Nop);
          generator.Emit(OpCodes.Ldarg_0);
          generator.Emit(OpCodes.Newobj, type.GetConstructor(new Type[] { typeof (BaseSQLContext) }));
          generator.Emit(OpCodes.Ret);
          constructor = (AstNodeBaseDelegate) method.CreateDelegate(typeof (AstNodeBaseDelegate));
          Helpers.NodeTypesCache.Add(type, constructor);
        }
        return constructor(context);
      }
    }

    /// <summary>
    /// Makes a node of this node's runtime type, not of the declared type, then copies everything
    /// into it through Assign.
    /// </summary>
    protected virtual AstNodeBase CloneInternal(BaseSQLContext sqlContext)
    {
      AstNodeBase node = FastConstructor(this.GetType(), sqlContext);
      node.Assign(this);
      return node;
    }

    /// <summary>
    /// A null field writes nothing, not even the trailing space.
    /// </summary>
    protected void BuildASTField(AstNode field, SQLBuilder builder, SQLBuilderSelectFormat format, bool writeSpaceAfter)
    {
      if (field == null)
        return;
      field.BuildSQL(builder, format);
      if (writeSpaceAfter)
        builder.Space();
    }

    protected void BuildASTField(AstNode field, SQLBuilder builder, SQLBuilderSelectFormat format)
    {
      this.BuildASTField(field, builder, format, false);
    }

    /// <summary>
    /// Children come in field-list order, null fields are skipped, and each non-null field value
    /// must be an AstNodeBase or the cast throws.
    /// </summary>
    public virtual void GetMyChildren(IList list)
    {
      for (int i = 0; i < this.ASTFieldList.Count; i++)
      {
        AstNodeBase child = (AstNodeBase) this.ASTFieldList.Fields[i].GetValue(this);
        if (child != null)
          list.Add(child);
      }
    }

    public virtual void SimplifyTree()
    {
    }

    /// <summary>
    /// Uses a new field list rather than the cached one. Each direct child that is a
    /// SQLSubSelectStatement is replaced by an instance of type, built from the context, parameter,
    /// this node and the old child, so the old child ends up inside the new object.
    /// </summary>
    public virtual void MoveSubQueryInProxy(object parameter, Type type)
    {
      AstFieldList fields = new AstFieldList();
      this.GetASTFields(fields);
      for (int i = 0; i < fields.Count; i++)
      {
        AstNodeBase child = (AstNodeBase) fields.Fields[i].GetValue(this);
        if (child != null && child is SQLSubSelectStatement)
          fields.Fields[i].SetValue(this, Activator.CreateInstance(type, new object[] { this.SQLContext, parameter, this, child }));
      }
    }

    /// <summary>
    /// Any direct child whose subtree refers to fs, at any depth, is disposed and its field
    /// cleared; other children are left alone.
    /// </summary>
    protected virtual void RemoveReferencesToDatasourceInternal(SQLFromSource fs)
    {
      for (int i = 0; i < this.ASTFieldList.Count; i++)
      {
        AstNodeBase child = (AstNodeBase) this.ASTFieldList.Fields[i].GetValue(this);
        if (child == null)
          continue;
        var datasources = new ArrayList();
        child.GetReferencedDatasourcesRecursive(datasources);
        if (datasources.IndexOf(fs) != -1)
        {
          child.Dispose();
          this.ASTFieldList.Fields[i].SetValue(this, null);
        }
      }
    }

    public virtual void GetReferencedDatasources(IList l)
    {
    }

    public virtual void GetReferencedColumns(IList l)
    {
    }

    /// <summary>
    /// For each of this node's fields, the current value is disposed first. The field is then given
    /// a clone of the source's value only when the source has a field at the same index with the
    /// same declaring type. Example: a node with five fields assigned from one with three gets
    /// fields 3 and 4 set to null.
    /// </summary>
    public virtual void Assign(object source)
    {
      AstNodeBase sourceNode = source as AstNodeBase;
      if (sourceNode == null)
        return;
      this.Data = sourceNode.Data;
      AstFieldList fields = this.ASTFieldList;
      AstFieldList sourceFields = sourceNode.ASTFieldList;
      for (int i = 0; i < fields.Count; i++)
      {
        object current = fields.Fields[i].GetValue(this);
        if (current != null)
          ((AstNodeBase) current).Dispose();
        if (i >= sourceFields.Count || sourceFields.Fields[i].DeclaringType != fields.Fields[i].DeclaringType)
        {
          fields.Fields[i].SetValue(this, null);
          continue;
        }
        object value = sourceFields.Fields[i].GetValue(source);
        if (value != null)
          fields.Fields[i].SetValue(this, ((AstNodeBase) value).Clone(this.SQLContext));
        else
          fields.Fields[i].SetValue(this, null);
      }
    }

    /// <summary>
    /// Goes through CloneInternal, so a subclass that overrides CloneInternal changes what Clone
    /// returns.
    /// </summary>
    public virtual object Clone(BaseSQLContext sqlContext)
    {
      return this.CloneInternal(sqlContext);
    }

    /// <summary>
    /// Pre-order walk: each child is visited before its own subtree, and this node itself is never
    /// passed to traverseProc.
    /// </summary>
    public void TraverseASTTreeDepthFirst(AstTraverseProc traverseProc)
    {
      var children = new ArrayList();
      try
      {
        this.GetMyChildren(children);
        for (int i = 0; i < children.Count; i++)
        {
          AstNodeBase child = (AstNodeBase) children[i];
          traverseProc(child);
          child.TraverseASTTreeDepthFirst(traverseProc);
        }
      }
      finally
      {
        children.Clear();
      }
    }

    /// <summary>
    /// Only the first level is visited breadth-wise; each child's subtree is then walked with
    /// TraverseASTTreeDepthFirst.
    /// </summary>
    public void TraverseASTTreeSiblingFirst(AstTraverseProc traverseProc)
    {
      var children = new ArrayList();
      try
      {
        this.GetMyChildren(children);
        for (int i = 0; i < children.Count; i++)
          traverseProc((AstNodeBase) children[i]);
        for (int i = 0; i < children.Count; i++)
          ((AstNodeBase) children[i]).TraverseASTTreeDepthFirst(traverseProc);
      }
      finally
      {
        children.Clear();
      }
    }

    /// <summary>
    /// A node's direct children are appended together before any of their descendants, so each
    /// sibling group stays contiguous in the list.
    /// </summary>
    public void GetMyChildrenRecursive(IList list)
    {
      var children = new ArrayList();
      try
      {
        this.GetMyChildren(children);
        for (int i = 0; i < children.Count; i++)
          list.Add(children[i]);
        for (int i = 0; i < children.Count; i++)
          ((AstNodeBase) children[i]).GetMyChildrenRecursive(list);
      }
      finally
      {
        children.Clear();
      }
    }

    public virtual void PrepareAndFixupRecursive(IList cteList, IList fromSourcesList, bool allowVirtualObjects = true)
    {
      new PrepareAndFixupVisitor() { AllowVirtualObjects = allowVirtualObjects }.FixupInContext(this, cteList, fromSourcesList);
    }

    /// <summary>
    /// Starts a fixup from this node with empty lists for common table expressions and from
    /// sources.
    /// </summary>
    public void PrepareAndFixupRecursive(bool allowVirtualObjects = true)
    {
      var cteList = new ArrayList();
      var fromSourcesList = new ArrayList();
      this.PrepareAndFixupRecursive(cteList, fromSourcesList, allowVirtualObjects);
    }

    /// <summary>
    /// This node is simplified before its children are collected, so the walk goes into whatever
    /// children SimplifyTree leaves in place.
    /// </summary>
    public void SimplifyTreeRecursive()
    {
      var children = new ArrayList();
      this.SimplifyTree();
      try
      {
        this.GetMyChildren(children);
        for (int i = 0; i < children.Count; i++)
          ((AstNodeBase) children[i]).SimplifyTreeRecursive();
      }
      finally
      {
        children.Clear();
      }
    }

    /// <summary>
    /// Children are collected after the replacement, so the walk goes into the new wrapping objects
    /// and from there into the moved subqueries.
    /// </summary>
    public void MoveSubQueryInProxyRecursive(object parameter, Type type)
    {
      var children = new ArrayList();
      this.MoveSubQueryInProxy(parameter, type);
      try
      {
        this.GetMyChildren(children);
        for (int i = 0; i < children.Count; i++)
          ((AstNodeBase) children[i]).MoveSubQueryInProxyRecursive(parameter, type);
      }
      finally
      {
        children.Clear();
      }
    }

    /// <summary>
    /// Works bottom-up: children are cleaned first, then this node's direct fields. Returns true
    /// when no reference to fs remains anywhere in this subtree.
    /// </summary>
    public bool RemoveReferencesToDatasource(SQLFromSource fs)
    {
      var children = new ArrayList();
      this.GetMyChildren(children);
      foreach (object child in children)
        ((AstNodeBase) child).RemoveReferencesToDatasource(fs);
      this.RemoveReferencesToDatasourceInternal(fs);
      var datasources = new ArrayList();
      this.GetReferencedDatasourcesRecursive(datasources);
      return datasources.IndexOf(fs) == -1;
    }

    public void GetReferencedDatasourcesRecursive(IList l)
    {
      this.GetReferencedDatasources(l);
      var children = new ArrayList();
      this.GetMyChildren(children);
      foreach (object child in children)
        ((AstNodeBase) child).GetReferencedDatasourcesRecursive(l);
    }

    public void GetReferencedColumnsRecursive(IList l)
    {
      var children = new ArrayList();
      this.GetReferencedColumns(l);
      try
      {
        this.GetMyChildren(children);
        foreach (object child in children)
          ((AstNodeBase) child).GetReferencedColumnsRecursive(l);
      }
      finally
      {
        children.Clear();
      }
    }

    protected virtual void RestoreColumnPrefix()
    {
    }

    /// <summary>
    /// The restore flag applies only to this node; every descendant is called with true.
    /// </summary>
    public virtual void RestoreColumnPrefixRecursive(bool restore)
    {
      var children = new ArrayList();
      if (restore)
        this.RestoreColumnPrefix();
      try
      {
        this.GetMyChildren(children);
        foreach (object child in children)
          ((AstNodeBase) child).RestoreColumnPrefixRecursive(true);
      }
      finally
      {
        children.Clear();
      }
    }

    protected virtual bool ReplaceReferencesToDatasource(SQLFromSource fsFrom, SQLFromSource fsTo)
    {
      return false;
    }

    /// <summary>
    /// The non-short-circuit | makes sure every child is still visited after a replacement has been
    /// found. A child that is fsFrom itself, matched by reference, is not walked.
    /// </summary>
    public bool ReplaceReferencesToDatasourceRecursive(SQLFromSource fsFrom, SQLFromSource fsTo)
    {
      bool replaced = this.ReplaceReferencesToDatasource(fsFrom, fsTo);
      var children = new ArrayList();
      this.GetMyChildren(children);
      foreach (AstNodeBase child in children)
      {
        if (child != fsFrom)
          replaced = child.ReplaceReferencesToDatasourceRecursive(fsFrom, fsTo) | replaced;
      }
      return replaced;
    }

    /// <summary>
    /// Counts the non-null fields that come before the first field declared by type or by a
    /// subclass of it, which gives that field's position in the GetMyChildren list. Example: fields
    /// A set, B null, then a field of type gives 1. If no field matches, the result is the count of
    /// all non-null fields.
    /// </summary>
    protected int FindFirstChildIndexForClass(Type type)
    {
      int index = 0;
      foreach (FieldInfo field in this.ASTFieldList)
      {
        Type declaringType = field.DeclaringType;
        if (declaringType == type || declaringType.IsSubclassOf(type))
          break;
        if (field.GetValue(this) != null)
          index++;
      }
      return index;
    }
  }
}
