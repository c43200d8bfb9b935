/*
 * Serves the metadata tree of a session's query builder to a client. Nodes are addressed by
 * slash-separated paths of child indexes, resolved from the root with children loaded and sorted
 * on first visit. Filtered views instead walk the tree below a node and keep leaf items whose
 * caption matches a regex. They return these as a flat list sorted by name.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace CyviNix.SyveVio.Web.Server
{
	using CyviNix.SyveVio.Web.Server.Models;
	internal class MetadataTreeView
	{
		/// <summary>
		/// Items whose metadata type shares any bit with this mask are treated as leaves by
		/// CollectItemsRecursive; all others are descended into.
		/// </summary>
		private const int LeafItemTypesMask = 10720;

		private readonly SessionStoreItem _current;
		private QueryBuilder _queryBuilder;

		public MetadataTreeView(SessionStoreItem current)
		{
			_current = current;
			_queryBuilder = current.QueryBuilder;
		}

		public MetadataStructureItem GetNextNodes(string path)
		{
			// Loads the root's children and returns the root itself.
			var rootNode = _current.QueryBuilder.MetadataStructure;
			rootNode.LoadChildItems();
			return rootNode;
		}

        public ExchangeTreeDto GetDto()
        {
            var dto = new ExchangeTreeDto();

            return dto;
        }

		/// <summary>
		/// A node without a metadata item counts as a folder, as do the container types listed
		/// below.
		/// </summary>
		private bool isFolder(MetadataStructureItem item)
		{
			var metadataItem = item.MetadataItem;
			if (metadataItem == null)
				return true;
			switch (metadataItem.Type)
			{
				case MetadataType.Root:
				case MetadataType.Server:
				case MetadataType.Database:
				case MetadataType.Schema:
				case MetadataType.Package:
					return true;
			}
			return false;
		}

		/// <summary>
		/// A client's tree filter: matched without regard to case, each match limited to one second; a
		/// filter that is not a valid expression is matched as plain text.
		/// </summary>
		internal static Regex CreateFilter(string filter)
		{
			try
			{
				return new Regex(filter, RegexOptions.IgnoreCase | RegexOptions.Compiled, TimeSpan.FromSeconds(1));
			}
			catch (ArgumentException)
			{
				return new Regex(Regex.Escape(filter), RegexOptions.IgnoreCase | RegexOptions.Compiled, TimeSpan.FromSeconds(1));
			}
		}

		private static List<MetadataStructureItemDto> GetFilteredItems(string filterStr, SessionStoreItem current, string path)
		{
			var result = new List<MetadataStructureItemDto>();
			if (string.IsNullOrEmpty(filterStr))
				return result;
			// A filter that is not a valid expression is matched as plain text; a name whose match
			// runs past one second is left out.
			Regex filter = CreateFilter(filterStr);

			// An empty path filters from the root; any other path is resolved with GetNode.
			var activeItem = string.IsNullOrEmpty(path) ? current.QueryBuilder.MetadataStructure : GetNode(current, path);

			// Loading and matching run under a lock on SessionStore.Current, so other code locking
			// that object waits until the list is built.
			lock (SessionStore.Current)
			{
				var filteredItems = CollectItemsRecursive(activeItem);

				foreach (var item in filteredItems)
				{
					try
					{
						if (filter.IsMatch(item.GetDisplayCaption()))
							result.Add(new MetadataStructureItemDto(item));
					}
					catch (RegexMatchTimeoutException)
					{
					}
				}

				result.Sort(new MetadataStructureItemFilteredSorter());
				return result;
			}
		}

		private static List<MetadataStructureItem> CollectItemsRecursive(MetadataStructureItem activeItem)
		{
			var items = new List<MetadataStructureItem>();

			// Children are loaded at every level, so a filter from the root loads the whole tree
			// below it.
			activeItem.LoadChildItems();
			if (activeItem.Items != null)
			foreach (MetadataStructureItem item in activeItem.Items)
			{
				var metadataItem = item.MetadataItem;

				if (metadataItem != null && ((int)metadataItem.Type & LeafItemTypesMask) != 0)
					items.Add(item);
				else
					items.AddRange(CollectItemsRecursive(item));
			}

			return items;
		}

		public static ExchangeTreeViewDto GetDto(string path, SessionStoreItem current)
		{
			var item = GetNode(current, path);
			return new ExchangeTreeViewDto(item);
		}

		public static MetadataStructureItem GetNode(SessionStoreItem current, String path)
		{
			if (!string.IsNullOrEmpty(path))
				path = path.TrimStart('/');


			// Example: /0/2 becomes the queue 0, 2, which selects the root's first child and then
			// that child's third child.
			var paths = new Queue<string>(path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries));
			return GetMetadataNodeRelative(
				current.QueryBuilder.MetadataStructure,
				paths, current.MetadataItemsSortingType, 
				current.MetadataItemsSortOrder
				);
		}

		private static MetadataStructureItem GetMetadataNodeRelative(
			MetadataStructureItem node, Queue<string> queue, ObjectsSortingType sortingType, SQLOrderByOrders order)
		{
			// Children are sorted only when this method loads them; a node whose children were
			// already loaded keeps its existing order.
			if (!node.IsChildItemsLoaded)
			{
				node.LoadChildItems();
				if (node.Items != null && sortingType != ObjectsSortingType.None)
					node.Items.Sort(new MetadataStructureTreeNodeSorter(sortingType, order));
			}

			if (queue.Count == 0)
				return node;

			int index = -1;
			// A segment that is not an integer, an index past the end, or a node without children
			// yields null.
			if (node.Items != null && Int32.TryParse(queue.Dequeue(), out index) && index < node.Items.Count)
				return GetMetadataNodeRelative(node.Items[index], queue, sortingType, order);
			return null;
		}

		public static ExchangeTreeViewDto GetFilteredTree(string filter, SessionStoreItem current, string path)
		{
			return new ExchangeTreeViewDto
			{
				Filter = filter,
				Path = path,
				IsFiltered = true,
				Items = GetFilteredItems(filter, current, path)
			};
		}
	}

	internal class MetadataStructureItemFilteredSorter : IComparer<MetadataStructureItemDto>
	{
		public int Compare(MetadataStructureItemDto x, MetadataStructureItemDto y)
		{
			// Each side is compared by qualified name, or by caption when that is empty, ordinally
			// and ignoring case.
			if (x != null && y != null)
			{
				string left = x.QualifiedName;
				if (string.IsNullOrEmpty(left))
					left = x.Caption;

				string right = y.QualifiedName;
				if (string.IsNullOrEmpty(right))
					right = y.Caption;
				return string.Compare(left, right, StringComparison.OrdinalIgnoreCase);
			}
			else if (x == null)
				return -1;
			return 1;
		}
	}
}
