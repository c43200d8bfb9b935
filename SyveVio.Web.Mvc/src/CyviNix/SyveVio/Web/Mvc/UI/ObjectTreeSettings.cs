/*
 * Holds display options for an object tree. Two flags live on the instance, while every other
 * setting reads and writes the shared SessionStore.Current object, so separate ObjectTreeSettings
 * instances see the same values whenever a store is present. When SessionStore.Current is null,
 * getters return fixed defaults and setters discard the value, so a write followed by a read can
 * return the default instead of what was written.
 */
using System.Web.Mvc;
using CyviNix.SyveVio.Web.Server;

namespace CyviNix.SyveVio.Web.Mvc.UI
{
	public class ObjectTreeSettings
	{
		#region Properties

		/// <summary>
		/// Backed by an instance field, not the session store, so each new ObjectTreeSettings
		/// starts with this flag false.
		/// </summary>
		public bool ShowFields
		{
			set
			{
				_showFields = value;
			}
			get
			{
				return _showFields;
			}
		}

		public bool ShowDescriptons
		{
			set
			{
				_showDescriptons = value;
			}
			get
			{
				return _showDescriptons;
			}
		}

		/// <summary>
		/// With no session store, this reads as an empty string, whatever was assigned.
		/// </summary>
		public string Path
		{
			set
			{
				if (SessionStore.Current != null)
					SessionStore.Current.TreePath = value;
			}
			get
			{
				if (SessionStore.Current != null)
					return SessionStore.Current.TreePath;
				else
					return string.Empty;
			}
		}

		/// <summary>
		/// Falls back to sorting by name, in ascending order through SortingAsc, when there is no
		/// session store.
		/// </summary>
		public ObjectsSortingType SortingType
		{
			set
			{
				if (SessionStore.Current != null)
					SessionStore.Current.MetadataItemsSortingType = value;
			}
			get
			{
				if (SessionStore.Current != null)
					return SessionStore.Current.MetadataItemsSortingType;
				else
					return ObjectsSortingType.Name;
			}
		}

		public SQLOrderByOrders SortingAsc
		{
			set
			{
				if (SessionStore.Current != null)
					SessionStore.Current.MetadataItemsSortOrder = value;
			}
			get
			{
				if (SessionStore.Current != null)
					return SessionStore.Current.MetadataItemsSortOrder;
				else
					return SQLOrderByOrders.Asc;
			}
		}

		public int VisiblePaginationLinksCount
		{
			get
			{
				if (SessionStore.Current != null)
					return SessionStore.Current.VisiblePaginationLinksCount;
				// Default of 6 links, used only when no session store exists.
				return 6;
			}
			set
			{
				if (SessionStore.Current != null)
					SessionStore.Current.VisiblePaginationLinksCount = value;
			}
		}

		public int ItemsPerPage
		{
			get
			{
				if (SessionStore.Current != null)
					return SessionStore.Current.ItemsPerPage;
				// Default page size of 18 items when there is no session store.
				return 18;
			}
			set
			{
				if (SessionStore.Current != null)
					SessionStore.Current.ItemsPerPage = value;
			}
		}

		public int PreloadedPagesCount
		{
			set
			{
				if (SessionStore.Current != null)
					SessionStore.Current.PreloadedPagesCount = value;
			}
			get
			{
				if (SessionStore.Current != null)
					return SessionStore.Current.PreloadedPagesCount;
				else
					return 3;
			}
		}

		/// <summary>
		/// This flag and DisplayObjectsInChildNodesByDefault default to true without a store,
		/// unlike the instance flags, which start false.
		/// </summary>
		public bool ShowAllItemInGroupingSelectLists
		{
			set
			{
				if (SessionStore.Current != null)
					SessionStore.Current.ShowAllItemInGroupingSelectLists = value;
			}
			get
			{
				if (SessionStore.Current != null)
					return SessionStore.Current.ShowAllItemInGroupingSelectLists;
				else
					return true;
			}
		}

		public bool DisplayObjectsInChildNodesByDefault
		{
			set
			{
				if (SessionStore.Current != null)
					SessionStore.Current.DisplayObjectsInChildNodesByDefault = value;
			}
			get
			{
				if (SessionStore.Current != null)
					return SessionStore.Current.DisplayObjectsInChildNodesByDefault;
				else
					return true;
			}
		}

		#endregion

		private bool _showFields = false;
		private bool _showDescriptons = false;
	}
}
