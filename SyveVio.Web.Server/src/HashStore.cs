using System;
using System.Collections.Generic;

namespace CyviNix.SyveVio.Web.Server
{
	/// <summary>
	/// Class HashStore.
	/// </summary>
	[Serializable]
	class HashStore
	{
		/// <summary>
		/// The items dictionary
		/// </summary>
		private readonly Dictionary<HashStoreType, List<HashStoreItem>> itemsDictionary;

		/// <summary>
		/// Initializes a new instance of the <see cref="HashStore" /> class.
		/// </summary>
		public HashStore()
		{
			itemsDictionary = new Dictionary<HashStoreType, List<HashStoreItem>>();
			// Every enum value gets a list up front, so indexing itemsDictionary never misses a
			// key.
			foreach (HashStoreType t in Enum.GetValues(typeof(HashStoreType)))
			{
				itemsDictionary[t] = new List<HashStoreItem>();
			}
		}

		/// <summary>
		/// Gets the unique GUID of the specified object or creates new GUID
		/// if the object was not found in the internal dictionary.
		/// </summary>
		/// <param name="o">Reference to the object.</param>
		/// <returns>Unique GUID value.</returns>
		public Guid GetGuid(object o)
		{
			return GetGuid(o, HashStoreType.QueryBuilderObjects);
		}

		/// <summary>
		/// Gets the unique GUID of the specified object or creates new GUID
		/// if the object was not found in the internal dictionary.
		/// </summary>
		/// <param name="o">Reference to the object.</param>
		/// <param name="t">The type of the object.</param>
		/// <returns>Unique GUID value.</returns>
		public Guid GetGuid(object o, HashStoreType t)
		{
			HashStoreItem item = null;

			foreach (HashStoreItem hashStoreItem in itemsDictionary[t])
			{
				// Matches by reference, not Equals, so equal but distinct objects get separate
				// GUIDs. Lookup is a linear scan.
				if (hashStoreItem.Object == o)
				{
					item = hashStoreItem;
					break;
				}
			}

			if (item == null)
			{
				// The GUID is created in the HashStoreItem constructor; the same object under
				// another type gets a different GUID.
				item = new HashStoreItem { Object = o };
				itemsDictionary[t].Add(item);
			}

			return item.Guid;
		}

		/// <summary>
		/// Removes all items from the store.
		/// </summary>
		public void Clear()
		{
			foreach (HashStoreType t in Enum.GetValues(typeof(HashStoreType)))
			{
				itemsDictionary[t].Clear();
			}
		}

		/// <summary>
		/// Removes all cached items having specific type.
		/// </summary>
		/// <param name="t">Type of the objects to remove.</param>
		public void Clear(HashStoreType t)
		{
			itemsDictionary[t].Clear();
			if (t == HashStoreType.MetaData)
			{
				// Clearing Metadata also drops the query builder objects, which could otherwise
				// keep references to old metadata.
				itemsDictionary[HashStoreType.QueryBuilderObjects].Clear();
			}
		}

		/// <summary>
		/// Gets the registered object with the specified GUID from the store.
		/// </summary>
		/// <param name="guid">The GUID.</param>
		/// <returns>Reference to the object or NULL.</returns>
		public object GetObject(Guid? guid)
		{
			if (guid == null)
				return null;
			HashStoreItem item = null;
			// Searches every type in enum order and returns the first match.
			foreach (HashStoreType t in Enum.GetValues(typeof(HashStoreType)))
			{
				foreach (HashStoreItem hashStoreItem in itemsDictionary[t])
				{
					if (hashStoreItem.Guid == guid)
					{
						item = hashStoreItem;
						break;
					}
				}
				if (item != null)
				{
					break;
				}
			}
			return item == null ? null : item.Object;
		}

		/// <summary>
		/// Gets the registered object with the specified GUID.
		/// </summary>
		/// <param name="guid">The GUID.</param>
		/// <returns>Reference to the object or NULL.</returns>
		public object GetObject(string guid)
		{
			if (string.IsNullOrEmpty(guid))
				return null;
			try
			{
				// A string that is not a valid GUID gives null instead of an exception.
				return GetObject(new Guid(guid));
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// Gets the data sources.
		/// </summary>
		/// <returns>List&lt;DataSource&gt;.</returns>
		public List<DataSource> GetDataSources()
		{
			var res = new List<DataSource>();
			foreach (HashStoreItem hashStoreItem in itemsDictionary[HashStoreType.QueryBuilderObjects])
			{
				if (hashStoreItem.Object is DataSource)
				{
					res.Add((DataSource)hashStoreItem.Object);
				}
			}
			return res;
		}

		/// <summary>
		/// Class HashStoreItem.
		/// </summary>
		public class HashStoreItem
		{
			/// <summary>
			/// Initializes a new instance of the <see cref="HashStoreItem" /> class.
			/// </summary>
			public HashStoreItem()
			{
				Guid = System.Guid.NewGuid();
			}

			/// <summary>
			/// The object
			/// </summary>
			public object Object;
			/// <summary>
			/// The guid
			/// </summary>
			public Guid Guid;
		}
	}
}
