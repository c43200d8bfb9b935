/*
 * Base node of an object tree. A node's children are the values of the reflected fields that each
 * subclass registers in RegisterFields, which runs from the constructor. Traversal, copying,
 * detaching and disposal all start from CollectChildren, which reads those fields in registration
 * order. Instances come from CreateExtender, which caches one compiled constructor call per type.
 * Cloning creates a new instance whose CopyFrom clones each child field into the target session.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Emit;

internal class TreeNode2 : IDisposable
{
    private DataSession context;
    internal object Tag;

    protected FieldRegistry Fields
    {
        get
        {
            return this.fieldList;
        }
    }

    internal DataSession Context
    {
        get
        {
            return context;
        }
    }

    /// <summary>
    /// This is initialized before the constructor body runs, so RegisterFields, called from the
    /// constructor, has a registry to fill.
    /// </summary>
    private FieldRegistry fieldList = new FieldRegistry();

    public TreeNode2(DataSession context)
    {
        this.context = context;
        // This is a virtual call from the base constructor: overrides run before subclass
        // constructor bodies, so they must not rely on state those bodies set.
        this.RegisterFields(this.fieldList);
    }

    public virtual void Dispose()
    {
        // Children are disposed first, then the registry and session are dropped; the fields
        // themselves still hold their values.
        ArrayList childObjects = new ArrayList();
        this.CollectChildren(childObjects);
        foreach (TreeNode2 child in childObjects)
        {
            child.Dispose();
        }
        this.fieldList = null;
        this.context = null;
    }

    ~TreeNode2()
    {
    }

    /// <summary>
    /// True from construction until Dispose nulls the registry.
    /// </summary>
    internal bool IsInitialized()
    {
        return this.fieldList != null;
    }

    protected virtual void RegisterFields(FieldRegistry fieldList)
    {
    }

    public static TreeNode2 CreateExtender(Type type, DataSession session)
    {
        // One delegate per type is compiled and cached in the shared SqlHelpers.TypeMappers
        // dictionary. The lock covers both lookup and insert, so concurrent calls here do not add
        // the same type twice.
        Dictionary<Type, ItemMapper> mappers = SqlHelpers.TypeMappers;
        lock (mappers)
        {
            ItemMapper mapper;
            if (!SqlHelpers.TypeMappers.TryGetValue(type, out mapper))
            {
                DynamicMethod method = new DynamicMethod("CreateInitialTree", type, new Type[] { typeof(DataSession) }, typeof(TreeNode2).Module, true);
                ILGenerator generator = method.GetILGenerator();
                generator.Emit(OpCodes.Nop);
                generator.Emit(OpCodes.Ldarg_0);
                // Emits a call to new type(session), so the type needs a public constructor that
                // takes a single DataSession.
                generator.Emit(OpCodes.Newobj, type.GetConstructor(new Type[] { typeof(DataSession) }));
                generator.Emit(OpCodes.Ret);
                mapper = (ItemMapper)method.CreateDelegate(typeof(ItemMapper));
                SqlHelpers.TypeMappers.Add(type, mapper);
            }
            return mapper(session);
        }
    }

    protected virtual TreeNode2 CreateClone(DataSession session)
    {
        // Creates an instance of the runtime type, not of TreeNode2, and then copies state into
        // it.
        TreeNode2 copy = TreeNode2.CreateExtender(GetType(), session);
        copy.CopyFrom(this);
        return copy;
    }

    protected void RenderChain(ExtendableComponent item, TextEmitter emitter, RunnerOptions options, bool holdIndent)
    {
        if (item == null)
        {
            return;
        }
        item.Render(emitter, options);
        // Optionally restores the emitter's default indent after the item renders; a null item
        // renders nothing.
        if (holdIndent)
        {
            emitter.HoldDefaultIndent();
        }
    }

    protected void RenderChainDefault(ExtendableComponent item, TextEmitter emitter, RunnerOptions options)
    {
        RenderChain(item, emitter, options, false);
    }

    internal virtual void CollectChildren(ArrayList children)
    {
        // Null field values are skipped. A registered field holding a value that is not a
        // TreeNode2 makes the cast throw.
        for (int index = 0; index < Fields.Count; index++)
        {
            TreeNode2 fieldValue = (TreeNode2)Fields.FieldList[index].GetValue(this);
            if (fieldValue != null)
            {
                children.Add(fieldValue);
            }
        }
    }

    internal virtual void Release()
    {
    }

    internal virtual void InjectExtenders(object owner, Type extenderType)
    {
        FieldRegistry registry = new FieldRegistry();
        this.RegisterFields(registry);
        for (int index = 0; index < registry.Count; index++)
        {
            TreeNode2 fieldValue = (TreeNode2)registry.FieldList[index].GetValue(this);
            // Each field holding a BlockNode is replaced by an extenderType instance built from
            // the session, owner, this node and the original node, in that order.
            if (fieldValue != null && fieldValue is BlockNode)
            {
                registry.FieldList[index].SetValue(this, Activator.CreateInstance(extenderType, new object[] { Context, owner, this, fieldValue }));
            }
        }
    }

    protected virtual void DetachFields(SqlNode node)
    {
        int index = 0;
        // Each field's subtree is gathered with CollectTree, whose contents depend on
        // PrepareChildren overrides. If node is found there, the whole field value is disposed and
        // the field is set to null.
        while (index < Fields.Count)
        {
            FieldInfo fieldInfo = Fields.FieldList[index];
            TreeNode2 fieldValue = (TreeNode2)fieldInfo.GetValue(this);
            if (fieldValue != null)
            {
                ArrayList allObjects = new ArrayList();
                fieldValue.CollectTree(allObjects);
                if (allObjects.IndexOf(node) != -1)
                {
                    fieldValue.Dispose();
                    Fields.FieldList[index].SetValue(this, null);
                }
            }
            index++;
        }
    }

    internal virtual void PrepareChildren(ArrayList items)
    {
    }

    internal virtual void PrepareDescendants(ArrayList items)
    {
    }

    internal virtual void CopyFrom(object obj)
    {
        if (!(obj is TreeNode2))
        {
            return;
        }

        TreeNode2 source = (TreeNode2)obj;
        this.Tag = source.Tag;
        FieldRegistry own = Fields;
        FieldRegistry other = source.Fields;
        // Fields are matched by index: a source slot is used only if it exists and has the same
        // declaring type. For example, copying from a registry of 2 fields into one of 3 leaves
        // the third field null.
        for (int index = 0; index < own.Count; index++)
        {
            object current = own.FieldList[index].GetValue(this);
            // The existing child is disposed before it is overwritten.
            if (current != null)
            {
                ((TreeNode2)current).Dispose();
            }

            if (index < other.Count && other.FieldList[index].DeclaringType == own.FieldList[index].DeclaringType)
            {
                object sourceValue = other.FieldList[index].GetValue(obj);
                if (sourceValue != null)
                {
                    // Children are deep-cloned into this node's session, not shared with the
                    // source.
                    own.FieldList[index].SetValue(this, ((TreeNode2)sourceValue).Clone(Context));
                }
                else
                {
                    own.FieldList[index].SetValue(this, null);
                }
            }
            else
            {
                own.FieldList[index].SetValue(this, null);
            }
        }
    }

    internal virtual object Clone(DataSession session)
    {
        return this.CreateClone(session);
    }

    /// <summary>
    /// Pre-order, depth-first over the descendants; the starting node itself is not passed to
    /// action.
    /// </summary>
    internal void VisitTree(ItemAction action)
    {
        ArrayList children = new ArrayList();
        try
        {
            this.CollectChildren(children);
            for (int i = 0; i < children.Count; i++)
            {
                TreeNode2 child = (TreeNode2)children[i];
                action(child);
                child.VisitTree(action);
            }
        }
        finally
        {
            children.Clear();
        }
    }

    /// <summary>
    /// Every direct child is passed to action first, then each child's subtree is visited
    /// depth-first; the starting node is left out.
    /// </summary>
    internal void VisitChildren(ItemAction action)
    {
        ArrayList children = new ArrayList();
        try
        {
            this.CollectChildren(children);
            for (int i = 0; i < children.Count; i++)
            {
                action((TreeNode2)children[i]);
            }
            for (int i = 0; i < children.Count; i++)
            {
                ((TreeNode2)children[i]).VisitTree(action);
            }
        }
        finally
        {
            children.Clear();
        }
    }

    /// <summary>
    /// At each level, a node's direct children are appended before any of their descendants.
    /// </summary>
    internal void CollectInto(ref ArrayList items)
    {
        ArrayList children = new ArrayList();
        try
        {
            this.CollectChildren(children);
            for (int i = 0; i < children.Count; i++)
            {
                items.Add(children[i]);
            }
            for (int i = 0; i < children.Count; i++)
            {
                ((TreeNode2)children[i]).CollectInto(ref items);
            }
        }
        finally
        {
            children.Clear();
        }
    }

    internal virtual void Resolve(ArrayList first, ArrayList second)
    {
        // Delegates to ColumnResolver with its flag false; the overload below passes the flag
        // through.
        ColumnResolver resolver = new ColumnResolver(false);
        resolver.ResolveWithContext(this, first, second);
    }

    internal virtual void Resolve(ArrayList first, ArrayList second, bool flag)
    {
        ColumnResolver resolver = new ColumnResolver(flag);
        resolver.ResolveWithContext(this, first, second);
    }

    /// <summary>
    /// Calls Release on the direct children only; deeper nodes are not released here.
    /// </summary>
    internal void ReleaseChildren()
    {
        ArrayList children = new ArrayList();
        try
        {
            this.CollectChildren(children);
            for (int i = 0; i < children.Count; i++)
            {
                ((TreeNode2)children[i]).Release();
            }
        }
        finally
        {
            children.Clear();
        }
    }

    internal void InjectRecursive(object owner, Type extenderType)
    {
        ArrayList children = new ArrayList();
        // Injection runs before the children are collected, so the recursion walks the replacement
        // objects rather than the BlockNodes they replaced.
        this.InjectExtenders(owner, extenderType);
        try
        {
            this.CollectChildren(children);
            for (int i = 0; i < children.Count; i++)
            {
                ((TreeNode2)children[i]).InjectRecursive(owner, extenderType);
            }
        }
        finally
        {
            children.Clear();
        }
    }

    internal bool TryDetach(SqlNode node)
    {
        // Works bottom-up: descendants clear their fields first, then this node does. Returns true
        // when node no longer appears in what CollectTree gathers.
        ArrayList children = new ArrayList();
        this.CollectChildren(children);
        foreach (TreeNode2 child in children)
        {
            child.TryDetach(node);
        }

        this.DetachFields(node);
        ArrayList allObjects = new ArrayList();
        this.CollectTree(allObjects);

        return allObjects.IndexOf(node) == -1;
    }

    /// <summary>
    /// Pre-order: PrepareChildren adds this node's contribution to items before the children are
    /// visited; the base version adds nothing.
    /// </summary>
    internal void CollectTree(ArrayList items)
    {
        ArrayList children = new ArrayList();
        this.PrepareChildren(items);
        try
        {
            this.CollectChildren(children);
            for (int i = 0; i < children.Count; i++)
            {
                ((TreeNode2)children[i]).CollectTree(items);
            }
        }
        finally
        {
            children.Clear();
        }
    }

    /// <summary>
    /// The same pre-order walk as CollectTree, but using the PrepareDescendants hook.
    /// </summary>
    internal void VisitDescendants(ArrayList items)
    {
        ArrayList children = new ArrayList();
        this.PrepareDescendants(items);
        try
        {
            this.CollectChildren(children);
            foreach (TreeNode2 child in children)
            {
                child.VisitDescendants(items);
            }
        }
        finally
        {
            children.Clear();
        }
    }

    protected virtual void OnInitialize()
    {
    }

    /// <summary>
    /// The flag affects only this node; every descendant is initialized, parents before children.
    /// </summary>
    internal virtual void InitializeRecursive(bool initializeSelf)
    {
        ArrayList children = new ArrayList();
        if (initializeSelf)
        {
            this.OnInitialize();
        }
        try
        {
            this.CollectChildren(children);
            foreach (TreeNode2 child in children)
            {
                child.InitializeRecursive(true);
            }
        }
        finally
        {
            children.Clear();
        }
    }

    protected virtual bool ReplaceOwnReferences(SqlNode oldNode, SqlNode newNode)
    {
        return false;
    }

    internal bool ReplaceReferences(SqlNode oldNode, SqlNode newNode)
    {
        // This node's own references are replaced first. The non-short-circuit | keeps visiting
        // children after a replacement, and a child that is oldNode itself is not descended into.
        bool replaced = this.ReplaceOwnReferences(oldNode, newNode);
        ArrayList children = new ArrayList();
        this.CollectChildren(children);
        for (int i = 0; i < children.Count; i++)
        {
            if (children[i] != oldNode)
            {
                replaced = ((TreeNode2)children[i]).ReplaceReferences(oldNode, newNode) | replaced;
            }
        }
        return replaced;
    }

    /// <summary>
    /// Counts non-null fields in registry order, stopping at the first field declared by this
    /// node's runtime type or a subclass of it. Because base classes register first, this counts
    /// the set fields declared by ancestors. For fields declared by A, A, B on a B instance, only
    /// the first two are checked.
    /// </summary>
    protected int CountExtenderFields(Type type)
    {
        int count = 0;
        Type ownType = GetType();
        for (int index = 0; index < Fields.Count; index++)
        {
            Type declaringType = Fields.FieldList[index].DeclaringType;
            if (declaringType == ownType || declaringType.IsSubclassOf(ownType))
            {
                break;
            }
            if (Fields.FieldList[index].GetValue(this) != null)
            {
                count++;
            }
        }
        return count;
    }
}
