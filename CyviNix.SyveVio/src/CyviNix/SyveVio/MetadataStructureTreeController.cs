using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Shows a MetadataStructure in an ICustomTreeView: one node per structure item, the item kept
	/// as the node's tag. Child nodes are made when an item's children are loaded (on expanding
	/// a node), and the nodes follow the structure's item events.
	/// </summary>
	internal class MetadataStructureTreeController : IDisposable
	{
		private readonly QueryBuilder queryBuilder;
		private readonly Dictionary<MetadataStructureItem, object> nodes = new Dictionary<MetadataStructureItem, object>();
		private ICustomTreeView treeView;
		private MetadataStructure structure;

		public MetadataStructureTreeController(QueryBuilder queryBuilder)
		{
			this.queryBuilder = queryBuilder;
		}

		public ICustomTreeView TreeView
		{
			get { return this.treeView; }
			set
			{
				if (this.treeView == value)
					return;

				if (this.treeView != null)
				{
					this.treeView.NodeExpanding -= this.OnNodeExpanding;
					this.treeView.StartDrag -= this.HandleStartDrag;
				}

				this.treeView = value;

				if (this.treeView != null)
				{
					this.treeView.NodeExpanding += this.OnNodeExpanding;
					this.treeView.StartDrag += this.HandleStartDrag;
				}

				this.Rebuild();
			}
		}

		public MetadataStructure Structure
		{
			get { return this.structure; }
			set
			{
				if (this.structure == value)
					return;

				if (this.structure != null)
				{
					this.structure.ItemAdded -= this.OnItemChanged;
					this.structure.ItemRemoving -= this.OnItemRemoving;
					this.structure.ItemUpdated -= this.OnItemChanged;
					this.structure.ItemBound -= this.OnItemChanged;
					this.structure.ItemUnbound -= this.OnItemChanged;
				}

				this.structure = value;

				if (this.structure != null)
				{
					this.structure.ItemAdded += this.OnItemChanged;
					this.structure.ItemRemoving += this.OnItemRemoving;
					this.structure.ItemUpdated += this.OnItemChanged;
					this.structure.ItemBound += this.OnItemChanged;
					this.structure.ItemUnbound += this.OnItemChanged;
				}

				this.Rebuild();
			}
		}

		public void Dispose()
		{
			// Structure is cleared first so that Rebuild still has the tree view and empties it.
			this.Structure = null;
			this.TreeView = null;
		}

		/// <summary>
		/// Returns the node that shows the item, the root node for the structure itself, or null.
		/// </summary>
		public object GetTreeNodeByStructureItem(MetadataStructureItem item)
		{
			if (item == null || this.treeView == null)
				return null;

			// The structure is never a key in the node map; it maps to the root node.
			if (item == this.structure)
				return this.treeView.RootNode;

			object node;
			return this.nodes.TryGetValue(item, out node) ? node : null;
		}

		/// <summary>
		/// Returns the structure item a node shows; the root node shows the structure itself.
		/// </summary>
		public MetadataStructureItem GetMetadataStructureItemByTreeNode(object node)
		{
			if (node == null || this.treeView == null)
				return null;

			if (node == this.treeView.RootNode)
				return this.structure;

			return this.treeView.GetNodeTag(node) as MetadataStructureItem;
		}

		/// <summary>
		/// Makes the child nodes of a node from the child items of its structure item.
		/// </summary>
		internal void FillNode(object node)
		{
			MetadataStructureItem item = this.GetMetadataStructureItemByTreeNode(node);
			if (item == null)
				return;

			this.treeView.BeginUpdate();
			try
			{
				// FillNode runs again on every item event, so old children are always removed
				// first; re-adding them without this would duplicate nodes.
				this.ClearNodeChildren(node);

				if (!item.IsChildItemsLoaded)
				{
					// Children not yet loaded: the node stays marked as having children so that
					// expanding it can trigger loading.
					this.treeView.SetNodeHasChildren(node, true);
					return;
				}

				foreach (MetadataStructureItem child in item.Items)
					this.AddNode(node, child);

				this.treeView.SetNodeHasChildren(node, item.Items.Count > 0);
			}
			finally
			{
				this.treeView.EndUpdate();
			}
		}

		/// <summary>
		/// Brings the nodes of a structure item (the sender) in line with it.
		/// </summary>
		internal virtual void HandleItemEvent(object sender, EventArgs e)
		{
			MetadataStructureItem item = sender as MetadataStructureItem;
			object node = this.GetTreeNodeByStructureItem(item);
			if (node == null)
				return;

			// The root node's caption and image are left as they are.
			if (node != this.treeView.RootNode)
			{
				this.treeView.SetNodeCaption(node, item.GetDisplayCaption());
				this.treeView.SetNodeImage(node, item.GetDisplayImageIndex());
			}

			this.FillNode(node);
		}

		private void Rebuild()
		{
			if (this.treeView == null)
				return;

			this.treeView.BeginUpdate();
			try
			{
				this.nodes.Clear();
				this.treeView.Clear();

				if (this.structure != null && this.structure.IsChildItemsLoaded)
					this.FillNode(this.treeView.RootNode);
			}
			finally
			{
				this.treeView.EndUpdate();
			}
		}

		private object AddNode(object parentNode, MetadataStructureItem item)
		{
			string caption = item.GetDisplayCaption();
			int imageIndex = item.GetDisplayImageIndex();
			bool hasChildren = !item.IsChildItemsLoaded || item.Items.Count > 0;

			object node = this.treeView.PrepareNode();
			// PrepareNode may give null; the other AddChildLast overload then creates and adds the
			// node in one call.
			if (node != null)
			{
				this.treeView.SetNodeCaption(node, caption);
				this.treeView.SetNodeImage(node, imageIndex);
				this.treeView.SetNodeTag(node, item);
				this.treeView.AddChildLast(parentNode, node);
				this.treeView.SetNodeHasChildren(node, hasChildren);
			}
			else
				node = this.treeView.AddChildLast(parentNode, caption, imageIndex, hasChildren, item);

			// A second node for the same item replaces the first in the map.
			this.nodes[item] = node;

			// Children already loaded get their nodes at once, recursively.
			if (item.IsChildItemsLoaded)
				foreach (MetadataStructureItem child in item.Items)
					this.AddNode(node, child);

			return node;
		}

		private void ClearNodeChildren(object node)
		{
			// Each child subtree is dropped from the node map before the children are deleted,
			// because ForgetNode walks the tree to find them and the map must not keep items
			// pointing at deleted nodes.
			for (object child = this.treeView.GetNodeFirstChild(node); child != null; child = this.treeView.GetNodeNextSibling(child))
				this.ForgetNode(child);

			this.treeView.DeleteNodeChildren(node);
		}

		private void ForgetNode(object node)
		{
			MetadataStructureItem item = this.treeView.GetNodeTag(node) as MetadataStructureItem;
			if (item != null)
				this.nodes.Remove(item);

			for (object child = this.treeView.GetNodeFirstChild(node); child != null; child = this.treeView.GetNodeNextSibling(child))
				this.ForgetNode(child);
		}

		private void OnItemChanged(MetadataStructureItem item)
		{
			// an added item is shown by its parent's node
			if (this.nodes.ContainsKey(item) || item == this.structure)
				this.HandleItemEvent(item, EventArgs.Empty);
			else
				this.HandleItemEvent(item.Parent, EventArgs.Empty);
		}

		private void OnItemRemoving(MetadataStructureItem item)
		{
			object node = this.GetTreeNodeByStructureItem(item);
			// The root node stands for the structure itself and is never deleted.
			if (node == null || node == this.treeView.RootNode)
				return;

			// Forget before delete, since ForgetNode reads the node's children from the tree.
			this.ForgetNode(node);
			this.treeView.DeleteNode(node);
		}

		private void OnNodeExpanding(ICustomTreeView sender, object node, ref bool abort)
		{
			MetadataStructureItem item = this.GetMetadataStructureItemByTreeNode(node);
			if (item == null)
				return;

			if (item.IsChildItemsLoaded)
			{
				// Refills when the node is not marked as having children, or when its first child
				// carries no item tag and so was not made by AddNode.
				if (!this.treeView.NodeHasChildren(node) || this.treeView.GetNodeTag(this.treeView.GetNodeFirstChild(node)) == null)
					this.FillNode(node);
			}
			else
				item.LoadChildItems();
		}

		/// <summary>
		/// Drags the metadata items of the selected nodes.
		/// </summary>
		internal virtual void HandleStartDrag(object sender, EventArgs e)
		{
			MetadataDragObject dragObject = new MetadataDragObject();

			foreach (object node in this.treeView.SelectedNodes)
			{
				MetadataStructureItem item = this.GetMetadataStructureItemByTreeNode(node);
				if (item == null)
					continue;

				dragObject.DraggedStructureItems.Add(item);
				if (item.MetadataItem != null)
					dragObject.MetadataDragged.Add(item.MetadataItem);
			}

			// No drag is started when no selected node shows an item.
			if (dragObject.DraggedStructureItems.Count > 0)
				this.treeView.DoDragDrop(dragObject, DragDropEffects.Copy | DragDropEffects.Move | DragDropEffects.Link);
		}
	}
}
