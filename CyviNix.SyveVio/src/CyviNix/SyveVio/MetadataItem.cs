using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml;

// ReSharper disable once CheckNamespace
namespace CyviNix.SyveVio
{
	/// <summary>
	/// Abstract base class for all metadata containers, namespace objects and items.
	/// </summary>
	public abstract class MetadataItem : BatchUpdatableBase
	{
		/// <summary>
		/// Occurs when a metadata child item has been added.
		/// </summary>
		[Browsable(false)]
		public event MetadataItemEventHandler MetadataChildItemAdded;

		/// <summary>
		/// Occurs when a metadata child item is removing.
		/// </summary>
		[Browsable(false)]
		public event MetadataItemEventHandler MetadataChildItemRemoving;

		/// <summary>
		/// Notification that the Name property was changed.
		/// </summary>
		[Browsable(false)]
		public event StringEventHandler NameChanged;

		/// <summary>
		/// Notification that the AltName property was changed.
		/// </summary>
		[Browsable(false)]
		public event StringEventHandler AltNameChanged;

		/// <summary>
		/// Notification that the Default property was changed.
		/// </summary>
		[Browsable(false)]
		public event NotifyEventHandler DefaultChanged;

		/// <summary>
		/// Notification that the System property was changed.
		/// </summary>
		[Browsable(false)]
		public event NotifyEventHandler SystemChanged;

		/// <summary>
		/// Notification that any of the filtering attributes was changed.
		/// </summary>
		[Browsable(false)]
		public event NotifyEventHandler FilteringPropsChanged;

		private readonly BaseSQLContext _sqlContext;
		private readonly MetadataList _parentItems;
		private readonly MetadataType _type;
		private string _name = "";
		private string _altName = "";
		private bool _default;
		private bool _system;
		private string _description = "";
		private object _tag;
		private string _userData = "";
		private MetadataList _items;
		private MetadataItemIndex _itemIndex = new MetadataItemIndex();

		/// <summary>
		/// The parent list is null only for items built straight from a context, such as the root
		/// container.
		/// </summary>
		private MetadataItem(BaseSQLContext sqlContext, MetadataList parentList, MetadataType type)
		{
			_sqlContext = sqlContext;
			_parentItems = parentList;
			_type = type;

			// Each item creates and owns its child list and watches it for changes, so that
			// _itemIndex stays current.
			_items = new MetadataList(this);
			Items.ItemAdded += Items_ItemAdded;
			Items.ItemRemoving += Items_ItemRemoving;
		}

		/// <summary>
		/// Initializes the instance members of the <see cref="MetadataItem"/> class.
		/// </summary>
		/// <param name="parentList">The parent list.</param>
		/// <param name="type">Metadata item type.</param>
		protected MetadataItem(MetadataList parentList, MetadataType type)
			: this(parentList.SQLContext, parentList, type)
		{
			
		}

		/// <summary>
		/// Initializes the instance members of the <see cref="MetadataItem"/> class.
		/// </summary>
		/// <param name="sqlContext">The SQL context.</param>
		/// <param name="type">Metadata item type.</param>
		protected MetadataItem(BaseSQLContext sqlContext, MetadataType type)
			: this(sqlContext, null, type)
		{

		}

		/// <summary>
		/// Creates a new metadata item of the same kind as the current one.
		/// </summary>
		/// <param name="parentList">The parent list.</param>
		/// <returns>The new metadata item.</returns>
		protected abstract MetadataItem CreateSameMetadataItem(MetadataList parentList);

		/// <summary>
		/// Writes the metadata item to XML.
		/// </summary>
		/// <param name="writer">The XML writer.</param>
		/// <param name="itemsToSave">The items to save.</param>
		public abstract void WriteXMLNode(XmlWriter writer, ICollection<MetadataItem> itemsToSave = null);

		/// <summary>
		/// Reads the metadata item from XML.
		/// </summary>
		/// <param name="reader">The XML reader.</param>
		public abstract void ReadXMLNode(XmlReader reader);

		/// <summary>
		/// Performs object clean up and releases all allocated resources.
		/// </summary>
		public override void Dispose()
		{
			NotifyDisposing();

			// Clearing while the handlers are still attached lets descendants be unregistered and
			// unhooked before the index and list are freed.
			Items.Clear();
			Items.ItemAdded -= Items_ItemAdded;
			Items.ItemRemoving -= Items_ItemRemoving;
			Helpers.Free(ref _itemIndex);

			Helpers.Free(ref _items);

			base.Dispose();

		}

		/// <summary>
		/// Clones the assigned metadata item.
		/// </summary>
		/// <param name="source">The object to assign.</param>
		public override void Assign(object source)
		{
			if (ReferenceEquals(source, this))
				return;

			if (!(source is MetadataItem sourceMetadataItem))
			{
				base.Assign(source);
				return;
			}

			// One update region wraps all property copies, so listeners see one combined update
			// instead of one per property.
			using (GetUpdateRegion())
			{
				var name = sourceMetadataItem.Name;

				Name = name;
				AltName = sourceMetadataItem.AltName;
				System = sourceMetadataItem.System;
				Default = sourceMetadataItem.Default;
				Description = sourceMetadataItem.Description;
				// The setter copies the source's children into this item's own list, through
				// SetItems, rather than sharing the list. Assigning an item's own list is skipped.
				Items = sourceMetadataItem.Items;
				// Tag and UserData are plain fields and raise no change notifications.
				Tag = sourceMetadataItem.Tag;
				UserData = sourceMetadataItem.UserData;
			}
		}

		/// <summary>
		/// Clones the metadata item as a new instance to a new parent list.
		/// </summary>
		/// <param name="parentList">The parent list.</param>
		/// <returns>A <see cref="MetadataItem"/> object that represents the new instance of the current metadata item.</returns>
		public MetadataItem Clone(MetadataList parentList)
		{
			// The subclass creates an empty item of the same kind, and Assign then copies the
			// state, including children.
			var res = CreateSameMetadataItem(parentList);
			res.Assign(this);
			return res;
		}

		// used to update _itemIndex
		private void Items_ItemAdded(object sender, int index, MetadataItem value)
		{
			_itemIndex.RegisterItem(value);

			MetadataChildItemAdded?.Invoke(this, value);

			var list = value.Items;

			// Children that already belong to the added item are registered one by one, so a
			// subtree attached in one step is indexed as fully as one built up item by item.
			for (var itemNo = 0; itemNo < list.Count; itemNo++)
				Items_ItemAdded(list, itemNo, list[itemNo]);

			// The root registers itself on every descendant list, so an add or remove anywhere
			// below still reaches this item's index and its MetadataChildItemAdded subscribers.
			value.Items.ItemAdded += Items_ItemAdded;
			value.Items.ItemRemoving += Items_ItemRemoving;
		}

		// used to update _itemIndex
		private void Items_ItemRemoving(object sender, int index, MetadataItem value)
		{
			var list = value.Items;

			// Removal runs deepest-first and in reverse order, so descendants are detached and
			// unregistered before their parent. MetadataChildItemRemoving fires while the item is
			// still in the index.
			for (var itemNo = list.Count - 1; itemNo >= 0; itemNo--)
			{
				var item = list[itemNo];
				Items_ItemRemoving(list, itemNo, item);
			}

			// The handlers must be unhooked here, or a removed subtree would keep feeding changes
			// into this item's index.
			value.Items.ItemAdded -= Items_ItemAdded;
			value.Items.ItemRemoving -= Items_ItemRemoving;

			MetadataChildItemRemoving?.Invoke(this, value);

			// Unregistering comes last, so handlers of MetadataChildItemRemoving can still look
			// the item up by name.
			_itemIndex.UnregisterItem(value);
		}

		private void SetItems(IEnumerable<MetadataItem> items)
		{
			// Assigning a list onto itself is skipped, since it would mean copying a list into
			// itself.
			if (!ReferenceEquals(items, _items))
				_items.Assign(items);
		}

		/// <summary>
		/// Metadata item's name.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public string Name
		{
			get => _name;
			set => SetName(value);
		}

		// private method for the Name property.
		private void SetName(string value)
		{
			if (_name == value) return;

			using (GetUpdateRegion())
			{
				// The old name is passed to NameChanged handlers.
				var name = _name;

				_name = value;

				NameChanged?.Invoke(this, name);

				// Name, Default and System count as filtering attributes. AltName and Description
				// do not, so they never raise FilteringPropsChanged.
				if (FilteringPropsChanged != null)
					FilteringPropsChanged(this);

				NotifyUpdated();
			}
		}

		/// <summary>
		/// Metadata item's name.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string NameQuoted => _nameQuoted();

		/// <summary>
		/// Metadata item's name.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public string NameFull => _nameFull();

		/// <summary>
		/// Metadata item's alt name.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public string AltName
		{
			get => _altName;
			set => SetAltName(value);
		}

		// private method for the AltName property.
		private void SetAltName(string value)
		{
			if (_altName == value) return;

			using (GetUpdateRegion())
			{
				// The old alt name is passed to AltNameChanged handlers.
				var name = _altName;
				_altName = value;

				AltNameChanged?.Invoke(this, name);

				NotifyUpdated();
			}
		}

		/// <summary>
		/// Metadata item is default.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool Default
		{
			get => _default;
			set => SetDefault(value);
		}

		// private method for the Default property.
		private void SetDefault(bool value)
		{
			if (_default == value) return;

			using (GetUpdateRegion())
			{
				_default = value;

				DefaultChanged?.Invoke(this);

				if (FilteringPropsChanged != null)
					FilteringPropsChanged(this);

				NotifyUpdated();
			}
		}
		
		/// <summary>
		/// Metadata item is system.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool System
		{
			get => _system;
			set => SetSystem(value);
		}

		// private method for the System property.
		private void SetSystem(bool value)
		{
			if (_system == value) return;

			using (GetUpdateRegion())
			{
				_system = value;

				SystemChanged?.Invoke(this);

				if (FilteringPropsChanged != null)
					FilteringPropsChanged(this);

				NotifyUpdated();
			}
		}

		/// <summary>
		/// Metadata item description.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public string Description
		{
			get => _description;
			set => SetDescription(value);
		}

		// private method for the Description property.
		private void SetDescription(string value)
		{
			if (_description == value) return;

			using (GetUpdateRegion())
			{
				_description = value;
				NotifyUpdated();
			}
		}

		/// <summary>
		/// Any value associated with the metadata item.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object Tag
		{
			get => _tag;
			set => _tag = value;
		}

		/// <summary>
		/// Additional XML-encoded user data associated with the metadata item.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public string UserData
		{
			get => _userData;
			set => _userData = value;
		}

		/// <summary>
		/// A list containing child metadata items.
		/// </summary>
		[Browsable(false)]
		public MetadataList Items
		{
			get => _items;
			set => SetItems(value);
		}

		/// <summary>
		/// A list containing parent metadata items.
		/// </summary>
		[Browsable(false)]
		public MetadataList ParentItems => _parentItems;

		/// <summary>
		/// A MetadataItem object that represents the parent item.
		/// </summary>
		[Browsable(false)]
		public MetadataItem Parent
		{ 
			get
			{
				return _parentItems?.Parent;
			}
		}

		/// <summary>
		/// A <see cref="MetadataObject"/> object that represents the parent object (table or view) of the current item.
		/// </summary>
		[Browsable(false)]
		public MetadataObject Object
		{ 
			get
			{
				return GetParentByMetadataType<MetadataObject>(MetadataType.Objects);
			}
		}

		/// <summary>
		/// A MetadataObject object that represents the parent package of the current item.
		/// </summary>
		[Browsable(false)]
		public MetadataNamespace Package
		{ 
			get
			{
				return GetParentByMetadataType<MetadataNamespace>(MetadataType.Package);
			}
		}

		/// <summary>
		/// A <see cref="MetadataNamespace"/> object that represents the parent schema of the current item.
		/// </summary>
		[Browsable(false)]
		public MetadataNamespace Schema
		{ 
			get
			{
				return GetParentByMetadataType<MetadataNamespace>(MetadataType.Schema);
			}
		}

		/// <summary>
		/// A <see cref="MetadataNamespace"/> object that represents the parent database of the current item.
		/// </summary>
		[Browsable(false)]
		public MetadataNamespace Database
		{ 
			get
			{
				return GetParentByMetadataType<MetadataNamespace>(MetadataType.Database);
			}
		}

		/// <summary>
		/// A <see cref="MetadataNamespace"/> object that represents the parent server of the current item.
		/// </summary>
		[Browsable(false)]
		public MetadataNamespace Server
		{ 
			get
			{
				return GetParentByMetadataType<MetadataNamespace>(MetadataType.Server);
			}
		}

		/// <summary>
		/// The <see cref="MetadataContainer"/> that owns the metadata item.
		/// </summary>
		/// <value>The container.</value>
		[Browsable(false)]
		public MetadataContainer MetadataContainer
		{ 
			get
			{
				return GetParentByMetadataType<MetadataContainer>(MetadataType.Root);
			}
		}

		/// <summary>
		/// The metadata item type.
		/// </summary>
		/// <value>The type.</value>
		[Browsable(false)]
		public MetadataType Type => _type;

		/// <summary>
		/// The <see cref="BaseSQLContext"/> that owns the metadata item.
		/// </summary>
		/// <value>The SQL context.</value>
		[Browsable(false)]
		public BaseSQLContext SQLContext => _sqlContext;

		/// <summary>
		/// Assembles the unqualified metadata item name as quoted SQL text.
		/// </summary>
		/// <param name="sqlBuilder">The SQL builder object to use to generate SQL.</param>
		/// <returns>A <see cref="string"/> value that contains the unqualified metadata item name as quoted SQL text.</returns>
		public string GetNameSQL(SQLBuilder sqlBuilder)
		{
			using (var nameToken = GetNameIdentifier())
				return nameToken.GetSQL(sqlBuilder);
		}

		/// <summary>
		/// Returns unqualified metadata item name as <see cref="AstTokenIdentifier"/>.
		/// </summary>
		/// <returns><see cref="AstTokenIdentifier"/> object that represents metadata item unqualified name.</returns>
		public AstTokenIdentifier GetNameIdentifier()
		{
			// Case sensitivity comes from the context's syntax provider, so quoting depends on the
			// current SQL dialect.
			return new AstTokenIdentifier(SQLContext, Name, SQLContext.SyntaxProvider.IsIdentifiersCaseSensitive());
		}

		/// <summary>
		/// Assembles the unqualified metadata item AltName as quoted SQL text.
		/// </summary>
		/// <param name="sqlBuilder">The SQL builder object to use to generate SQL.</param>
		/// <returns>A <see cref="string"/> value that contains the unqualified metadata item name as quoted SQL text.</returns>
		public string GetAltNameSQL(SQLBuilder sqlBuilder)
		{
			using (var nameToken = GetAltNameIdentifier())
				return nameToken.GetSQL(sqlBuilder);
		}

		/// <summary>
		/// Returns unqualified metadata item AltName as <see cref="AstTokenIdentifier"/>.
		/// </summary>
		/// <returns><see cref="AstTokenIdentifier"/> object that represents metadata item unqualified name.</returns>
		public AstTokenIdentifier GetAltNameIdentifier()
		{
			return new AstTokenIdentifier(SQLContext, AltName, SQLContext.SyntaxProvider.IsIdentifiersCaseSensitive());
		}

		/// <summary>
		/// Gets the parent by metadata type.
		/// </summary>
		/// <typeparam name="TEntity">The type of the entity.</typeparam>
		/// <param name="type">The metadata type.</param>
		/// <returns></returns>
		public TEntity GetParentByMetadataType<TEntity>(MetadataType type) where TEntity : MetadataItem
		{
			// MetadataType is a bit set, so a match means this item's type shares a bit with the
			// requested type, not that it equals it. For example, asking for MetadataType.Objects
			// stops at a table because Table is one of the Objects bits.
			if (((((int)Type) & (int)type) > 0))
				return (TEntity)((object)this);

			// The walk climbs only while this item's type value is at least the requested one,
			// because parents are expected to have lower type values. So asking a schema for its
			// parent object returns null without climbing past the root.
			return ((Parent != null) && (Type >= type)) ? Parent.GetParentByMetadataType<TEntity>(type) : null;
		}

		/// <summary>
		/// Gets the qualified name.
		/// </summary>
		/// <returns></returns>
		public MetadataQualifiedName GetQualifiedName()
		{
			return GetQualifiedName(null);
		}

		/// <summary>
		/// Gets the qualified name.
		/// </summary>
		/// <param name="baseParent">The base parent.</param>
		/// <returns></returns>
		public MetadataQualifiedName GetQualifiedName(MetadataItem baseParent)
		{
			return GetQualifiedName(baseParent, false);
		}

		/// <summary>
		/// Gets the qualified name.
		/// </summary>
		/// <param name="baseParent">The base parent.</param>
		/// <param name="useAltNames">if set to <see langword="true"/> [use alt names].</param>
		/// <returns></returns>
		public MetadataQualifiedName GetQualifiedName(MetadataItem baseParent, bool useAltNames)
		{
			return GetQualifiedName(baseParent, useAltNames, ObjectPrefixSkipping.SkipNothing);
		}

		/// <summary>
		/// Gets the qualified name.
		/// </summary>
		/// <param name="baseParent">The base parent.</param>
		/// <param name="useAltNames">if set to <see langword="true"/> [use alt names].</param>
		/// <param name="skipPrefixes">The skip prefixes mode.</param>
		/// <returns></returns>
		public MetadataQualifiedName GetQualifiedName(MetadataItem baseParent, bool useAltNames, ObjectPrefixSkipping skipPrefixes)
		{
			IList<MetadataItem> list = new List<MetadataItem>();

			for (var item = this; (item != null) && !ReferenceEquals(item, baseParent); item = item.Parent)
			{
				MetadataType type = item.Type;

				// Only types above Root are recorded, so the container node never becomes part of
				// the name.
				if (type > MetadataType.Root)
					list.Add(item);
			}

			// This happens when this item is the base parent or the root itself. An empty name is
			// returned, and the list is never indexed.
			if (list.Count == 0)
				return new MetadataQualifiedName();

			MetadataType prefixTypes;

			switch (skipPrefixes)
			{
				case ObjectPrefixSkipping.SkipAll:
					prefixTypes = MetadataType.Namespaces;
					break;
				case ObjectPrefixSkipping.SkipDatabase:
					prefixTypes = MetadataType.Database | MetadataType.Server;
					break;
				default:
					prefixTypes = 0;
					break;
			}

			// remove leading default namespaces
			int index;
			MetadataItem metadataItem;
			while (true)
			{
				index = list.Count - 1;
				metadataItem = list[index];

				// The last element is the topmost ancestor. Trimming stops at the first
				// non-default item, at an item whose type is outside the skipped prefix types, or
				// when one element is left. The item itself is therefore never removed. With
				// SkipNothing the prefix set is 0, so nothing is trimmed.
				if (metadataItem == null || !metadataItem.Default || list.Count <= 1 || ((metadataItem.Type & prefixTypes) <= 0))
					break;

				list.RemoveAt(index);
			}

			// drop the parent items above the topmost item that has an alt name
			if (useAltNames)
			{
				IList<int> itemsWithAltName = new List<int>();

				for (var i = 0; i < list.Count; i++)
				{
					if (!string.IsNullOrEmpty(list[i].AltName))
						itemsWithAltName.Add(i);
				}

				if (itemsWithAltName.Count > 0)
				{
					// The list goes from this item upward, index 0 first. Everything above the
					// highest item with an alt name is dropped, and index 0 is always kept. For
					// example, with [field, table, schema, db] and only the table having an alt
					// name, the result is [field, table].
					for (var i = list.Count - 1; i > 0; i--)
					{
						if (itemsWithAltName.Contains(i))
							break;

						list.RemoveAt(i);
					}
				}
			}

			return new MetadataQualifiedName(list, useAltNames);
		}

		/// <summary>
		/// Gets the qualified name SQL.
		/// </summary>
		/// <param name="baseParent">The base parent.</param>
		/// <param name="builder">The builder.</param>
		/// <returns></returns>
		public string GetQualifiedNameSQL(MetadataItem baseParent, SQLBuilder builder)
		{
			var qualifiedName = GetQualifiedName(baseParent, builder.UseAltNames, builder.ObjectPrefixSkipping);

			using (var qualifiedObjectName = SQLContext.SyntaxProvider.GetSQLQualifiedNameFromMetadataQualifiedName(qualifiedName, SQLContext))
				return qualifiedObjectName.GetSQL(builder);
		}

		/// <summary>
		/// Gets the qualified name SQL.
		/// </summary>
		/// <param name="baseParent">The base parent.</param>
		/// <param name="builder">The builder.</param>
		/// <param name="prefixSkipping">The obtain only last names mode.</param>
		/// <returns></returns>
		public string GetQualifiedNameSQL(MetadataItem baseParent, SQLBuilder builder, ObjectPrefixSkipping prefixSkipping)
		{
			var qualifiedName = GetQualifiedName(baseParent, builder.UseAltNames, prefixSkipping);

			using (var qualifiedObjectName = SQLContext.SyntaxProvider.GetSQLQualifiedNameFromMetadataQualifiedName(qualifiedName, SQLContext))
				return qualifiedObjectName.GetSQL(builder);
		}

		/// <summary>
		/// Gets the SQL qualified name.
		/// </summary>
		/// <returns></returns>
		public SQLQualifiedName GetSQLQualifiedName()
		{
			return SQLContext.SyntaxProvider.GetSQLQualifiedNameFromMetadataQualifiedName(GetQualifiedName(), SQLContext);
		}

		/// <summary>
		/// Gets the SQL qualified name.
		/// </summary>
		/// <param name="baseParent">The base parent.</param>
		/// <returns></returns>
		public SQLQualifiedName GetSQLQualifiedName(MetadataItem baseParent)
		{
			return SQLContext.SyntaxProvider.GetSQLQualifiedNameFromMetadataQualifiedName(GetQualifiedName(baseParent), SQLContext);
		}

		/// <summary>
		/// Gets the SQL qualified name.
		/// </summary>
		/// <param name="baseParent">The base parent.</param>
		/// <param name="useAltNames">if set to <see langword="true"/> [use alt names].</param>
		/// <returns></returns>
		public SQLQualifiedName GetSQLQualifiedName(MetadataItem baseParent, bool useAltNames)
		{
			return SQLContext.SyntaxProvider.GetSQLQualifiedNameFromMetadataQualifiedName(GetQualifiedName(baseParent, useAltNames), SQLContext);
		}

		/// <summary>
		/// Gets the SQL qualified name.
		/// </summary>
		/// <param name="baseParent">The base parent.</param>
		/// <param name="useAltNames">if set to <see langword="true"/> [use alt names].</param>
		/// <param name="skipPrefixes">The skip prefixes.</param>
		/// <returns></returns>
		public SQLQualifiedName GetSQLQualifiedName(MetadataItem baseParent, bool useAltNames, ObjectPrefixSkipping skipPrefixes)
		{
			return SQLContext.SyntaxProvider.GetSQLQualifiedNameFromMetadataQualifiedName(GetQualifiedName(baseParent, useAltNames, skipPrefixes), SQLContext);
		}

		private string _nameQuoted()
		{
			return GetNameSQL(SQLContext.SQLBuilderExpression);
		}

		private string _nameFull()
		{
			// A null base parent means the name is qualified up to just below the root, with no
			// prefixes skipped.
			return GetQualifiedNameSQL(null, SQLContext.SQLBuilderExpressionForServer, ObjectPrefixSkipping.SkipNothing);
		}

		private static void FindDefaultItems(MetadataItem item, MetadataType type, ICollection<MetadataItem> target)
		{
			var list = item.Items;

			// Unloaded lists are loaded first unless automatic loading is disabled, so default
			// namespaces are found even before the tree has been expanded.
			if (!item.MetadataContainer.LoadingOptions.DisableAutomaticMetadataLoading && !list.IsLoaded(type))
				list.LoadWhenOnline(type);

			foreach (var child in list)
			{
				if (!child.Default)
					continue;

				// Only Default items are descended into and added. Children are added before their
				// default parent.
				FindDefaultItems(child, type, target);
				target.Add(child);
			}
		}

		// Fills target collection with items accordingly to given metadata qualified name
		private IList<MetadataItem> FindItemsForNamePart(MetadataQualifiedName name, int namePartIdx, IList<MetadataItem> scope)
		{
			var namePart = name[namePartIdx];
			if (!string.IsNullOrEmpty(namePart.Name))
			{
				IList<MetadataItem> itemList = new List<MetadataItem>();

				// Items whose alt name matches are accepted anywhere below the scope, not only as
				// direct children. The upward walk stops at the first ancestor that has its own
				// alt name, because such an ancestor hides the levels above it.
				foreach (var itm in _itemIndex.FindByAltName(namePart.Name))
				{
					// Flag test: the candidate must share at least one type bit with this name
					// part.
					if ((namePart.Type & itm.Type) <= 0)
						continue;

					for (var parent = itm.Parent; parent != null; parent = parent.Parent)
					{
						if (scope.Contains(parent))
						{
							itemList.Add(itm);
							break;
						}

						if (!string.IsNullOrEmpty(parent.AltName))
							break;
					}
				}
				
				// look for a child items of all items in the scope
				foreach (var scopeItem in scope)
				{
					var itemChildList = scopeItem.Items;
					// Child lists are loaded on demand before the search, unless automatic loading
					// is turned off in the container's options.
					if (!MetadataContainer.LoadingOptions.DisableAutomaticMetadataLoading
						&& !itemChildList.IsLoaded(namePart.Type))
						itemChildList.LoadWhenOnline(namePart.Type);

					foreach (var itm in itemChildList.FindItems<MetadataItem>(namePart.Name, namePart.Type))
						if (!itemList.Contains(itm))
							itemList.Add(itm);
				}

				return itemList;
			}
			else
			{
				// empty name means that we need use all items (i.e. OBJECTS,FIELDS must return all tables,fields)
				IList<MetadataItem> itemList = new List<MetadataItem>();

				foreach (var scopeItem in scope)
					FindDefaultItems(scopeItem, namePart.Type, itemList);

				return itemList;
			}
		}

		internal IList<T> FindItemsInScope<T>(MetadataQualifiedName name, MetadataType type) where T : MetadataItem
		{
			var targetType = ExpandMetadataType(type);
			IList<MetadataItem> fullNameResult = new List<MetadataItem>();
			// The starting scope is this item plus every default namespace beneath it, so a partly
			// qualified name can resolve through them.
			FindDefaultItems(this, targetType, fullNameResult);
			fullNameResult.Add(this);

			using (var fullNameBuilder = new MetadataQualifiedName())
			{
				foreach (var namePart in name)
				{
					// Every part is first given the widened target type. Then part 0, the final,
					// unqualified segment, is narrowed back to the requested type, so only the
					// leaf must match the caller's type.
					fullNameBuilder.Add(namePart.Name, targetType);
				}

				// If the name has no parts, indexing part 0 here fails.
				var firstPart = fullNameBuilder[0];
				fullNameBuilder[0] = new MetadataQualifiedNamePart(firstPart.Name, type);
				// Name parts are resolved from the outermost qualifier inward. Each pass narrows
				// the scope for the next part, and the result of the last pass (index 0) is the
				// match list.
				for (var i = name.Count - 1; i >= 0; i--)
					fullNameResult = FindItemsForNamePart(fullNameBuilder, i, fullNameResult);
			}

			IList<T> result = new List<T>();

			foreach (var item in fullNameResult)
				if (item is T itm)
					result.Add(itm);

			return result;
		}

		/// <summary>
		/// Widens a type to include every container type that can hold it. For example, Field adds
		/// Parameter, then Objects, Package, Schema, Database and Server. The order of the checks
		/// matters, because each one builds on the bits added before it.
		/// </summary>
		internal static MetadataType ExpandMetadataType(MetadataType type)
		{
			var itemType = type;

			if ((itemType & MetadataType.Field) > 0)
				itemType |= MetadataType.Parameter;

			if ((itemType & (MetadataType.Parameter | MetadataType.Field | MetadataType.ForeignKey)) > 0)
				itemType |= MetadataType.Objects;

			if ((itemType & MetadataType.Aggregate) > 0)
				itemType |= MetadataType.Package;

			if ((itemType & MetadataType.Objects) > 0)
				itemType |= MetadataType.Package;

			if ((itemType & MetadataType.Package) > 0)
				itemType |= MetadataType.Schema;

			if ((itemType & MetadataType.Schema) > 0)
				itemType |= MetadataType.Database;

			if ((itemType & MetadataType.Database) > 0)
				itemType |= MetadataType.Server;

			return itemType;
		}

		internal void CollectItemsRecursive(MetadataItem item, MetadataFilter filter, MetadataType type, IList<MetadataItem> list)
		{
			// Unlike the name search, this loads even when automatic loading is disabled.
			if (!item.Items.IsLoaded(type))
			{
				item.Items.LoadWhenOnline(type);
			}
			
			// A filter applies at every level, so a container it rejects also hides all of its
			// descendants.
			var childItems = (filter != null) ? filter.Filter(item.Items.GetItems<MetadataItem>(type)) : item.Items.GetItems<MetadataItem>(type);
			
			foreach (var child in childItems)
				list.Add(child);
			
			foreach (var child in childItems)
			{
				// The search recurses only into children whose type value is no greater than the
				// widened type, which stops it from descending into kinds of items outside the
				// search.
				if (child.Type <= type)
					CollectItemsRecursive(child, filter, type, list);
			}
		}

		/// <summary>
		/// Searches for all metadata items matching the specified name and type. 
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="name">Fully qualified name of the metadata item to find.</param>
		/// <param name="types"><see cref="MetadataType"/> value specifying what type of metadata item to find.</param>
		/// <returns>A list of found items.</returns>
		public IList<T> FindItems<T>(MetadataQualifiedName name, MetadataType types) where T : MetadataItem
		{
			return FindItemsInScope<T>(name, types);
		}

		/// <summary>
		/// Searches for all metadata items matching the specified name. 
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="name">Fully qualified name of the metadata item to find.</param>
		/// <returns>A list of found items.</returns>
		public IList<T> FindItems<T>(MetadataQualifiedName name) where T : MetadataItem
		{
			return FindItems<T>(name, MetadataType.All);
		}
		
		/// <summary>
		/// Searches for all metadata items matching the specified name and type. 
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="name">Fully qualified name of the metadata item to find.</param>
		/// <param name="types"><see cref="MetadataType"/> value specifying what type of metadata item to find.</param>
		/// <returns>A list of found items.</returns>
		public IList<T> FindItems<T>(SQLQualifiedName name, MetadataType types) where T : MetadataItem
		{
			return FindItems<T>(SQLContext.SyntaxProvider.GetMetadataQualifiedNameFromSQLQualifiedName(name), types);
		}

		/// <summary>
		/// Searches for all metadata items matching the specified name. 
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="name">Fully qualified name of the metadata item to find.</param>
		/// <returns>A list of found items.</returns>
		public IList<T> FindItems<T>(SQLQualifiedName name) where T : MetadataItem
		{
			return FindItems<T>(name, MetadataType.All);
		}

		/// <summary>
		/// Searches for all metadata items matching the specified name and type. 
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="name">Fully qualified name of the metadata item to find.</param>
		/// <param name="types"><see cref="MetadataType"/> value specifying what type of metadata item to find.</param>
		/// <returns>A list of found items.</returns>
		public IList<T> FindItems<T>(string name, MetadataType types) where T : MetadataItem
		{
			// The string is parsed by the context, with quoting added where needed, and the parsed
			// name is disposed after the search.
			using (var qualifiedName = SQLContext.ParseQualifiedNameQuoteIfNeed(name))
				return FindItems<T>(qualifiedName, types);
		}

		/// <summary>
		/// Searches for all metadata items matching the specified name. 
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="name">Fully qualified name of the metadata item to find.</param>
		/// <returns>A list of found items.</returns>
		public IList<T> FindItems<T>(string name) where T : MetadataItem
		{
			return FindItems<T>(name, MetadataType.All);
		}

		/// <summary>
		/// Searches for all metadata items satisfying the provided <see cref="MetadataFilter"/> and matching the 
		/// specified type.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="filter">The metadata filter used to filter the search results.</param>
		/// <param name="types"><see cref="MetadataType"/> value specifying what type of metadata item to find.</param>
		/// <returns>A list of found items.</returns>
		public IList<T> FindItems<T>(MetadataFilter filter, MetadataType types) where T : MetadataItem
		{
			var itemType = ExpandMetadataType(types);
			IList<MetadataItem> list = new List<MetadataItem>();
			// The walk uses the widened type so it can pass through containers. Line 993 then
			// keeps only items that match the caller's original types.
			CollectItemsRecursive(this, filter, itemType, list);
			IList<T> result = new List<T>();

			foreach (var item in list)
			{
				if ((((int)item.Type & (int)types) > 0))
					if (item is T tmp)
						result.Add(tmp);
			}
				

			return result;
		}

		/// <summary>
		/// Searches for all metadata items matching the specified type.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="types"><see cref="MetadataType"/> value specifying what type of metadata item to find.</param>
		/// <returns>A list of found items.</returns>
		public IList<T> FindItems<T>(MetadataType types) where T : MetadataItem
		{
			return FindItems<T>((MetadataFilter)null, types);
		}

		/// <summary>
		/// Searches for the metadata item matching the specified name and type. 
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="name">Fully qualified name of the metadata item to find.</param>
		/// <param name="types"><see cref="MetadataType"/> value specifying what type of metadata item to find.</param>
		/// <returns>Found item if any, or null reference otherwise</returns>
		public T FindItem<T>(MetadataQualifiedName name, MetadataType types) where T : MetadataItem
		{
			var res = FindItems<T>(name, types);
			// Only the first match is returned. Its order follows the scope lists, and it is null
			// when nothing matches.
			return (res.Count > 0) ? res[0] : null;
		}

		/// <summary>
		/// Searches for the metadata item matching the specified name. 
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="name">Fully qualified name of the metadata item to find.</param>
		/// <returns>Found item if any, or null reference otherwise</returns>
		public T FindItem<T>(MetadataQualifiedName name) where T : MetadataItem
		{
			return FindItem<T>(name, MetadataType.All);
		}
		
		/// <summary>
		/// Searches for the metadata item matching the specified name and type. 
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="name">Fully qualified name of the metadata item to find.</param>
		/// <param name="types"><see cref="MetadataType"/> value specifying what type of metadata item to find.</param>
		/// <returns>Found item if any, or null reference otherwise</returns>
		public T FindItem<T>(SQLQualifiedName name, MetadataType types) where T : MetadataItem
		{
			var res = FindItems<T>(name, types);
			return (res.Count > 0) ? res[0] : null;
		}

		/// <summary>
		/// Searches for the metadata item matching the specified name. 
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="name">Fully qualified name of the metadata item to find.</param>
		/// <returns>Found item if any, or null reference otherwise</returns>
		public T FindItem<T>(SQLQualifiedName name) where T : MetadataItem
		{
			return FindItem<T>(name, MetadataType.All);
		}

		/// <summary>
		/// Searches for the metadata item matching the specified name and type. 
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="name">Fully qualified name of the metadata item to find.</param>
		/// <param name="types"><see cref="MetadataType"/> value specifying what type of metadata item to find.</param>
		/// <returns>Found item if any, or null reference otherwise</returns>
		public T FindItem<T>(string name, MetadataType types) where T : MetadataItem
		{
			var res = FindItems<T>(name, types);
			return (res.Count > 0) ? res[0] : null;
		}

		/// <summary>
		/// Searches for the metadata item matching the specified name. 
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="name">Fully qualified name of the metadata item to find.</param>
		/// <returns>Found item if any, or null reference otherwise</returns>
		public T FindItem<T>(string name) where T : MetadataItem
		{
			return FindItem<T>(name, MetadataType.All);
		}

		/// <summary>
		/// Loads all items including child namespaces.
		/// </summary>
		public void LoadAll(bool withFields)
		{
			// Without fields, only namespaces and objects are loaded.
			Items.Load(withFields ? MetadataType.All : (MetadataType.Namespaces | MetadataType.Objects), true);
		}

		/// <summary>
		/// Returns a text representation of the underlying <see cref="Name"/> value.
		/// </summary>
		/// <returns>A <see cref="string"/> value that represents the current <see cref="Name"/> value.</returns>
		public override string ToString()
		{
			return Name;
		}

		/// <summary>
		/// Adds the new namespace of the specified type to the current list.
		/// </summary>
		/// <param name="name">The name of the namespace to add.</param>
		/// <param name="type">Type of the namespace to add.</param>
		/// <returns>The namespace of the specified type and name was added.</returns>
		public MetadataNamespace AddNamespace(string name, MetadataType type)
		{
			var ns = new MetadataNamespace(Items, type)
			{
				Name = name
			};
			Items.Add(ns);
			// Marking the list loaded for this type keeps on-demand loading from later refilling
			// it with items from the database.
			Items.SetLoaded(type, true);
			return ns;
		}

		/// <summary>
		/// Adds the new object of the specified type to the current metadata list.
		/// </summary>
		/// <param name="name">The name of the object to add.</param>
		/// <param name="type">Type of the object to add.</param>
		/// <returns>The object of the specified type and name was added.</returns>
		public MetadataObject AddObject(string name, MetadataType type)
		{
			var obj = new MetadataObject(Items, type)
			{
				Name = name
			};

			Items.Add(obj);
			Items.SetLoaded(type, true);
			return obj;
		}

		/// <summary>
		/// Adds the server namespace with the specified name to the current list.
		/// </summary>
		/// <param name="name">The name of the namespace to add.</param>
		/// <returns></returns>
		public MetadataNamespace AddServer(string name)
		{
			return AddNamespace(name, MetadataType.Server);
		}

		/// <summary>
		/// Adds the database namespace with the specified name to the current list.
		/// </summary>
		/// <param name="name">The name of the namespace to add.</param>
		/// <returns></returns>
		public MetadataNamespace AddDatabase(string name)
		{
			return AddNamespace(name, MetadataType.Database);
		}

		/// <summary>
		/// Adds the schema namespace with the specified name to the current list.
		/// </summary>
		/// <param name="name">The name of the namespace to add.</param>
		/// <returns></returns>
		public MetadataNamespace AddSchema(string name)
		{
			return AddNamespace(name, MetadataType.Schema);
		}

		/// <summary>
		/// Adds the package namespace with the specified name to the current list.
		/// </summary>
		/// <param name="name">The name of the namespace to add.</param>
		/// <returns></returns>
		public MetadataNamespace AddPackage(string name)
		{
			return AddNamespace(name, MetadataType.Package);
		}

		/// <summary>
		/// Adds the new database table object to the current list.
		/// </summary>
		/// <param name="name">The name of the database table object to add.</param>
		/// <returns></returns>
		public MetadataObject AddTable(string name)
		{
			return AddObject(name, MetadataType.Table);
		}

		/// <summary>
		/// Adds the new database view object to the current list.
		/// </summary>
		/// <param name="name">The name of the database view object to add.</param>
		/// <returns></returns>
		public MetadataObject AddView(string name)
		{
			return AddObject(name, MetadataType.View);
		}

		/// <summary>
		/// Adds the new database procedure object with the specified name to the current list.
		/// </summary>
		/// <param name="name">The name of the database procedure object to add.</param>
		/// <returns></returns>
		public MetadataObject AddProcedure(string name)
		{
			return AddObject(name, MetadataType.Procedure);
		}

		/// <summary>
		/// Adds the new database synonym object with the specified name to the current list.
		/// </summary>
		/// <param name="name">The name of the database synonym object to add.</param>
		/// <returns></returns>
		public MetadataObject AddSynonym(string name)
		{
			return AddObject(name, MetadataType.Synonym);
		}

		/// <summary>
		/// Adds the parameter object with the specified name to the current list.
		/// </summary>
		/// <param name="name">The name of the parameter to add.</param>
		/// <returns></returns>
		public MetadataParameter AddParameter(string name)
		{
			var param = new MetadataParameter(Items)
			{
				Name = name
			};

			Items.Add(param);
			Items.SetLoaded(MetadataType.Parameter, true);
			return param;
		}

		/// <summary>
		/// Adds the database field object with the specified name to the current list.
		/// </summary>
		/// <param name="name">The name of the database field object to add.</param>
		/// <returns></returns>
		public MetadataField AddField(string name)
		{
			var field = new MetadataField(Items, MetadataType.Field)
			{
				Name = name
			};

			Items.Add(field);
			Items.SetLoaded(MetadataType.Field, true);
			return field;
		}


		/// <summary>
		/// Adds the user field object with the specified name and expression to the current list.
		/// </summary>
		/// <param name="name">The name of the user field object to add.</param>
		/// <param name="expression">The expression to be used for user field</param>
		/// <returns></returns>
		public MetadataField AddUserField(string name, string expression = null)
		{
			var field = new MetadataField(Items, MetadataType.UserField)
			{
				Name = name,
				Expression = expression
			};

			// Unlike the other Add methods, this does not mark the list as loaded for UserField.
			Items.Add(field);
			return field;
		}

		/// <summary>
		/// Adds the database foreign key field object with the specified name to the current list.
		/// </summary>
		/// <param name="name">The name of the database foreign key field object to add.</param>
		/// <returns></returns>
		public MetadataForeignKey AddForeignKey(string name)
		{
			var foreignKey = new MetadataForeignKey(Items)
			{
				Name = name
			};

			Items.Add(foreignKey);
			Items.SetLoaded(MetadataType.ForeignKey, true);
			return foreignKey;
		}

		/// <summary>
		/// Checks is the metadata item valid (has all the necessary parts). Should be overridden in the child classes.
		/// </summary>
		/// <returns><see langword="true" /> if the item is valid, otherwise <see langword="false" />.</returns>
		public virtual bool IsValid()
		{
			return true;
		}
	}
}
