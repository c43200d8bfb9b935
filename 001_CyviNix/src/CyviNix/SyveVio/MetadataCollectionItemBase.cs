using System.Xml;

namespace CyviNix.SyveVio
{
	#region MetadataCollectionItemBase
	/// <summary>
	///     Base collection item class, which is used for simplyfying and standardizing all Metadata collection enumeration,
	///     search and manipulation operations
	/// </summary>
	public class MetadataCollectionItemBase : MetadataBase
	{
		/// <summary>Collection class containing this collection item</summary>
		private MetadataCollectionBase _collection;

		/// <summary>
		///     Initializes a new instance of the <see cref="MetadataCollectionItemBase" /> class
		/// </summary>
		/// <param name="parent">The parent object</param>
		/// <param name="sqlContext">SQL object model context object</param>
		public MetadataCollectionItemBase(MetadataBase parent, BaseSQLContext sqlContext) : base(parent, sqlContext)
		{
			// The cast requires the parent to be a MetadataCollectionBase; any other non-null
			// parent throws InvalidCastException, so items can only be created inside a
			// collection.
			_collection = (MetadataCollectionBase)parent;
		}

		/// <summary>Gets the collection class containing this collection item</summary>
		public MetadataCollectionBase Collection { get { return _collection; } }

		/// <summary>
		/// The base does nothing; subclasses override this to read their own properties from the
		/// element matched by the collection's item tag.
		/// </summary>
		internal virtual void LoadFromXMLNode(XmlElement iNode)
		{
		}
	}
	#endregion
}
