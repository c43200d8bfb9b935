/*
 * Expression node that owns an ordered list of child AST nodes, written comma-separated by
 * default. Clear, both Delete overloads and Dispose dispose the nodes, while Remove and Extract
 * only unlink them and leave them alive for the caller. Assign first disposes the current items,
 * then deep-clones each source item into this node's context.
 */
using System;
using System.Collections;
using System.Collections.Generic;


namespace CyviNix.SyveVio
{
	public class SQLExpressionItemWithList : SQLExpressionItem, IEnumerable<AstNode>
	{
		public List<AstNode> Items = new List<AstNode>();
		public Int32 Count {
			get {
				return Items.Count;
			}
			set {
				IListSetSize(value);
			}
		}
		public AstNode this[int i] {
			get {
				return Items[i];
			}
			set {
				Items[i] = value;
			}
		}
		public SQLExpressionItemWithList(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}
		public override void Dispose()
		{
			base.Dispose();
			Items.Clear();
			// After Dispose the list field is null, so any later use of Count, the indexer or Add
			// throws.
			Items = null;
		}
		private void IListSetSize(int a)
		{
			Helpers.IListSetSize(Items, a, true);
		}
		public int IndexOf(AstNode item)
		{
			return Items.IndexOf(item);
		}
		public override void Assign(object source)
		{
			base.Assign(source);
			if (source is SQLExpressionItemWithList) {
				Clear();
				for (int i = 0; i < ((SQLExpressionItemWithList)source).Count; i++) {
					Add(((SQLExpressionItemWithList)source).Items[i].Clone(SQLContext));
				}
			}
		}
		public override void GetMyChildren(IList l)
		{
			base.GetMyChildren(l);
			// Walking backwards while inserting at one fixed index keeps the items in their
			// original order ahead of the children found from that index on; for example c, then
			// b, then a inserted at index k gives a, b, c.
			int firstNonSQLItemIndex = FindFirstChildIndexForClass(typeof(SQLExpressionItemWithList));
			for (int i = Count - 1; i >= 0; i--) {
				l.Insert(firstNonSQLItemIndex, this[i]);
			}
		}
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			// For items a, b and c the output is a, ", ", a builder space, b, ", ", a builder
			// space, then c, with nothing after the last item.
			for (int i = 0; i < Count; ++i) {
				this[i].BuildSQL(builder, format);
				if (i < Count - 1) {
					builder.WriteSymbol(", ");
					builder.Space();
				}
			}
		}
		/// <summary>
		/// Returns the index the node had, or -1 when it is absent; the node is not disposed.
		/// </summary>
		public int Remove(AstNode item)
		{
			int result = Items.IndexOf(item);
			if (result != -1) {
				Items.RemoveAt(result);
			}
			return result;
		}
		public void Delete(int index)
		{
			// A null slot is not disposed but is still removed, so the following items shift down
			// by one.
			AstNode node = this[index];
			if (node != null) {
				node.Dispose();
			}
			Items.RemoveAt(index);
		}
		/// <summary>
		/// The item is disposed even when it is not in the list; a null item throws before anything
		/// is removed.
		/// </summary>
		public void Delete(AstNode item)
		{
			item.Dispose();
			Items.Remove(item);
		}
		public AstNode Extract(AstNode item)
		{
			Items.Remove(item);
			return item;
		}
		public AstNode Extract(int i)
		{
			AstNode result = Items[i];
			Items.RemoveAt(i);
			return result;
		}
		public int Add(AstNode item)
		{
			Items.Add(item);
			return Items.Count - 1;
		}
		public void Insert(int i, AstNode item)
		{
			Items.Insert(i, item);
		}
		/// <summary>
		/// Every node is disposed before the list is emptied, so Clear must not be used on nodes
		/// that are still referenced elsewhere.
		/// </summary>
		public void Clear()
		{
			for (int i = 0; i < Count; ++i) {
				AstNode node = this[i];
				node.Dispose();
			}
			Items.Clear();
		}
		public IEnumerator<AstNode> GetEnumerator()
		{
			return Items.GetEnumerator();
		}
		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
