/// <summary>
/// Expression node backed by a List of ExtendableComponent children, with indexed access, add,
/// insert, remove and take operations, plus copying, child collection and rendering. The removal
/// methods differ: RemoveItemAt, RemoveNode and ClearNodes call Detach on the child.
/// RemoveItemIndex, DetachNode and TakeAt only drop it from the list, without calling Detach.
/// </summary>
internal class NodeList : SqlExpression
{
  internal System.Collections.Generic.List<ExtendableComponent> Items = new System.Collections.Generic.List<ExtendableComponent>();

  internal int Count {
    get {
      return this.Items.Count;
    }
    set {
      this.Resize(value);
    }
  }

  public ExtendableComponent this[int index] {
    get {
      return this.Items[index];
    }
    set {
      this.Items[index] = value;
    }
  }

  internal NodeList(DataSession session) : base(session)
  {
  }

  internal void Release2()
  {
    this.Detach();
    this.Items.Clear();
    // After Release2, Items is null, so Count, the indexer and every list operation throw
    // NullReferenceException.
    this.Items = null;
  }

  private void Resize(int count)
  {
    SqlHelpers.ResizeList(this.Items, count, true);
  }

  internal int IndexOfItem(ExtendableComponent node)
  {
    return this.Items.IndexOf(node);
  }

  internal override void CopyFrom(object source)
  {
    base.CopyFrom(source);
    NodeList list = source as NodeList;
    if (list == null)
      return;
    // The existing children are detached and cleared first. Each source child is then cloned into
    // this node's Context with CloneFor.
    this.ClearNodes();
    for (int index = 0; index < list.Count; ++index)
      this.AddNode(list.Items[index].CloneFor(Context));
  }

  internal override void CollectChildren(System.Collections.ArrayList children)
  {
    base.CollectChildren(children);
    // Items are inserted in reverse order at one fixed position, so they end up in their original
    // order right after the extender fields. For example, [a, b] inserted as b and then a at
    // position p gives a at p and b at p + 1.
    int position = CountExtenderFields(typeof (NodeList));
    for (int index = this.Count - 1; index >= 0; --index)
      children.Insert(position, this[index]);
  }

  internal override void RenderCore(TextEmitter writer, RunnerOptions options)
  {
    for (int index = 0; index < this.Count; ++index)
    {
      this.Items[index].Render(writer, options);
      // A decoded separator token and a HoldDefaultIndent follow every item except the last, so
      // three items get two separators.
      if (index < this.Count - 1)
      {
        writer.WriteToken(StringDecoder.Decode((string) null, 62727));
        writer.HoldDefaultIndent();
      }
    }
  }

  internal int RemoveItemIndex(ExtendableComponent node)
  {
    // Returns -1 when the node is not in the list, and the list stays unchanged.
    int index = this.Items.IndexOf(node);
    if (index != -1)
      this.Items.RemoveAt(index);
    return index;
  }

  internal void RemoveItemAt(int index)
  {
    // A null entry is still removed, just without a Detach call.
    ExtendableComponent node = this[index];
    if (node != null)
      node.Detach();
    this.Items.RemoveAt(index);
  }

  internal void RemoveNode(ExtendableComponent node)
  {
    node.Detach();
    this.Items.Remove(node);
  }

  public ExtendableComponent DetachNode(ExtendableComponent node)
  {
    // Returns the node even when it was not in the list.
    this.Items.Remove(node);
    return node;
  }

  public ExtendableComponent TakeAt(int index)
  {
    ExtendableComponent node = this.Items[index];
    this.Items.RemoveAt(index);
    return node;
  }

  internal int AddNode(ExtendableComponent node)
  {
    this.Items.Add(node);
    return this.Items.Count - 1;
  }

  internal void InsertNode(int index, ExtendableComponent node)
  {
    this.Items.Insert(index, node);
  }

  internal void ClearNodes()
  {
    // Every child is detached before the list is cleared.
    for (int index = 0; index < this.Count; ++index)
      this[index].Detach();
    this.Items.Clear();
  }
}
