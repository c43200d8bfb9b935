/*
 * Represents one node of a tree that maps a metadata structure onto metadata container items. A
 * node points at its metadata item either by a name, which is resolved against the nearest
 * ancestor's item or the whole container, or by a direct item reference. It also holds a filter, a
 * caption, an image index and a list of child nodes. Loading a node's children first loads every
 * ancestor, raises binding events on the owning structure, announces hand-added children, and then
 * generates dynamic children from the filter and, if allowed, from enumerated metadata. Unloading
 * recurses bottom-up and drops only the dynamic children. Changing the name, item, filter or
 * auto-items flag unloads children so they are rebuilt on the next load, and XML serialization
 * keeps only the non-dynamic part of the tree.
 */
using System;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace CyviNix.SyveVio
{
	// -----------------------    MetadataStructureItem    -------------------------

	/// <summary>
	/// Defines item in MetadataStructure instance and links the item to MetadataContainer instance.
	/// </summary>
	public class MetadataStructureItem : BatchUpdatableBase
	{

		// ------------------------    Properties    ------------------------

		private MetadataStructureItem FParent;

		/// <summary>
		/// Dynamic nodes are the ones BuildChildItems generates: unloading removes them, Assign and
		/// WriteXMLNode skip them, and MetadataItemOnStructureUpdate never resolves names for them.
		/// </summary>
		private bool FIsDynamic;

		/// <summary>
		/// Changed only through InternalSetChildItemsLoaded, which keeps ancestors loaded whenever
		/// this is true.
		/// </summary>
		private bool FIsChildItemsLoaded;

		/// <summary>
		/// Set with fMetadataItemSet so the public MetadataName and MetadataItem setters exclude
		/// each other; internal name resolution writes the item without touching either flag.
		/// </summary>
		private bool fMetadataNameSet;

		private bool fMetadataItemSet;

		private string fMetadataName;

		private MetadataItem fMetadataItem;

		/// <summary>
		/// -1 means no explicit image, and GetDisplayImageIndex then derives one from the structure
		/// options.
		/// </summary>
		private int FImageIndex = -1;

		/// <summary>
		/// Owned by this node; its Updated event unloads the children so a filter change is applied
		/// on the next load.
		/// </summary>
		private MetadataFilter FMetadataFilter = new MetadataFilter();

		/// <summary>
		/// Its add, remove and batch-update events are wired in the constructor, so adding a child
		/// sets the child's Parent.
		/// </summary>
		private UpdatableObjectList<MetadataStructureItem> FItems = new UpdatableObjectList<MetadataStructureItem>(true);

		private string FCaption;

		/// <summary>
		/// When true, loading also creates children by enumerating the bound metadata item.
		/// </summary>
		private bool FAllowChildAutoItems = true;

		/// <summary>
		/// Specifies a reference to a MetadataStructure instance that owns the item.
		/// </summary>
		public MetadataStructure Structure
		{
			get
			{
				// Walks up the Parent chain to the first node that is a MetadataStructure; null if
				// the node is not attached under one.
				return this.GetMetadataStructure();
			}
		}
		/// <summary>
		/// Returns a reference to a parent MetadataStructureItem instance.
		/// </summary>
		public MetadataStructureItem Parent
		{
			get
			{
				return this.FParent;
			}
			protected set
			{
				this.FParent = value;
			}
		}

		/// <summary>
		/// Specifies whether item is dynamic.
		/// Dynamic items could be added and freed without any notifications.
		/// </summary>
		public bool IsDynamic
		{
			get
			{
				return this.FIsDynamic;
			}
			internal set
			{
				this.FIsDynamic = value;
			}
		}
		/// <summary>
		/// Indicates whether item is bound to a metadata container item.
		/// </summary>
		public bool IsBound
		{
			get
			{
				return this.GetIsBound();
			}
		}


		/// <summary>
		/// Indicates whether item child items are loaded.
		/// </summary>
		public bool IsChildItemsLoaded
		{
			get
			{
				return this.FIsChildItemsLoaded;
			}
		}

		/// <summary>
		/// Loads child items.
		/// </summary>
		public void LoadChildItems()
		{
			this.InternalSetChildItemsLoaded(true);
		}

		/// <summary>
		/// Unloads child items.
		/// </summary>
		public void UnloadChildItems()
		{
			this.InternalSetChildItemsLoaded(false);
		}

		/// <summary>
		/// Specifies name of a corresponding metadata item that belongs to ParentMetadataItem.
		/// </summary>
		public string MetadataName
		{
			get
			{
				return this.fMetadataName;
			}
			set
			{
				// Null or empty clears the name flag, so a MetadataItem can be set afterwards.
				if (value != null && value != string.Empty)
				{
					if (this.fMetadataItemSet)
						throw new InvalidOperationException("MetadataItem is already specified");
					this.fMetadataNameSet = true;
				}
				else
				{
					this.fMetadataNameSet = false;
				}
				// This also unloads the children and clears any resolved item, even if the name is
				// only being cleared.
				InternalSetMetadataName(value);
			}
		}

		/// <summary>
		/// Specifies a corresponding metadata item.
		/// </summary>
		public MetadataItem MetadataItem
		{
			get
			{
				return this.fMetadataItem;
			}
			set
			{
				// Null clears the item flag, which is how Dispose and the Disposing handler detach
				// without throwing.
				if (value != null)
				{
					if (this.fMetadataNameSet)
						throw new InvalidOperationException("MetadataName is already specified");
					this.fMetadataItemSet = true;
				}
				else
				{
					this.fMetadataItemSet = false;
				}
				InternalSetMetadataItem(value);
			}
		}

		/// <summary>
		/// Returns a metadata item that owns corresponding metadata item.
		/// </summary>
		public MetadataItem ParentMetadataItem
		{
			get
			{
				return this.GetParentMetadataItem();
			}
		}

		/// <summary>
		/// Specifies a filter for child metadata items.
		/// </summary>
		public MetadataFilter MetadataFilter
		{
			get
			{
				return this.FMetadataFilter;
			}
			set
			{
				// Copies the contents into the owned filter instead of replacing the reference, so
				// the Updated subscription stays attached; the copy fires Updated and unloads the
				// children.
				if (this.FMetadataFilter != value)
					this.FMetadataFilter.Assign(value);
			}
		}

		/// <summary>
		/// Specifies a list of child items.
		/// </summary>
		public UpdatableObjectList<MetadataStructureItem> Items
		{
			get
			{
				return this.FItems;
			}
		}

		/// <summary>
		/// Specifies a caption that corresponding visual control should display.
		/// </summary>
		public string Caption
		{
			get
			{
				return this.FCaption;
			}
			set
			{
				this.InternalSetCaption(value);
			}
		}

		/// <summary>
		/// Specifies an index of image in a visual control image list.
		/// </summary>
		public int ImageIndex
		{
			get
			{
				return this.FImageIndex;
			}
			set
			{
				this.InternalSetImageIndex(value);
			}
		}

		/// <summary>
		/// Indicates whether item is allowed to populate child items with default structure.
		/// </summary>
		public bool AllowChildAutoItems
		{
			get
			{
				return this.FAllowChildAutoItems;
			}
			set
			{
				this.InternalSetAllowChildAutoItems(value);
			}
		}

		// ------------------------    Construction/destruction    ------------------------

		public MetadataStructureItem()
			: base()
		{
			// Batch updates on the child list become this node's own update begin and end, so the
			// structure sees one notification span.
			this.FItems.UpdateBeginning += new EventHandler(FItems_UpdateBeginning);
			this.FItems.UpdateEnded += new EventHandler(FItems_UpdateEnded);
			this.FItems.ItemAdded += new ListItemEventHandler<MetadataStructureItem>(FItems_ItemAdded);
			this.FItems.ItemRemoving += new ListItemEventHandler<MetadataStructureItem>(FItems_ItemRemoving);
			this.FMetadataFilter.Updated += new EventHandler(FMetadataFilter_Updated);
		}

		void FItems_UpdateEnded(object sender, EventArgs e)
		{
			this.DoUpdateEnded();
		}

		void FItems_UpdateBeginning(object sender, EventArgs e)
		{
			this.DoUpdateBeginning();
		}

		/// <summary>
		/// Constructs a dynamic item.
		/// </summary>
		internal MetadataStructureItem(bool IsDynamic)
			: this()
		{
			// Only generated nodes use this constructor; plain construction leaves IsDynamic
			// false.
			this.IsDynamic = IsDynamic;
		}

		public override void Dispose()
		{
			// Order matters: children are unloaded while the event handlers are still attached,
			// and clearing MetadataItem detaches the item's handlers before the list and filter
			// are freed.
			this.NotifyDisposing();

			this.UnloadChildItems();

			this.MetadataItem = null;

			this.FItems.ItemAdded -= new ListItemEventHandler<MetadataStructureItem>(FItems_ItemAdded);
			this.FItems.ItemRemoving -= new ListItemEventHandler<MetadataStructureItem>(FItems_ItemRemoving);
			this.FItems.UpdateBeginning -= new EventHandler(FItems_UpdateBeginning);
			this.FItems.UpdateEnded -= new EventHandler(FItems_UpdateEnded);
			Helpers.Free<UpdatableObjectList<MetadataStructureItem>>(ref this.FItems);

			this.FMetadataFilter.Updated -= new EventHandler(FMetadataFilter_Updated);
			Helpers.Free<MetadataFilter>(ref this.FMetadataFilter);

			base.Dispose();
		}

		// ------------------------    Public metods    ------------------------

		/// <summary>
		/// Returns a collection of all item that have corresponding metadata items.
		/// </summary>
		public List<MetadataItem> GetAllMetadataItems()
		{
			// Defaults to object types only.
			return this.GetAllMetadataItems(MetadataType.Objects);
		}

		/// <summary>
		/// Returns a collection of all item metadata items that have specified type.
		/// </summary>
		public List<MetadataItem> GetAllMetadataItems(MetadataType type)
		{
			List<MetadataItem> res = new List<MetadataItem>();

			// Bitwise mask test, so an item matches if its type shares any flag with the requested
			// mask.
			if (this.MetadataItem != null && (this.MetadataItem.Type & type) != 0)
			{
				if (!res.Contains(this.MetadataItem))
					res.Add(this.MetadataItem);
			}

			// Forces this node and all its ancestors to load, so the recursion below populates and
			// walks the whole subtree, which may trigger metadata loading.
			this.InternalSetChildItemsLoaded(true);

			foreach (MetadataStructureItem i in this.Items)
			{
				// Depth-first, pre-order: a parent's item comes before its descendants' items.
				res.AddRange(i.GetAllMetadataItems(type));
			}
			return res;
		}


		/// <summary>
		/// Returns a collection of all metadata items of a specified type.
		/// </summary>
		public List<MetadataStructureItem> GetAllItems()
		{
			return this.GetAllItems(MetadataType.Objects);
		}

		/// <summary>
		/// Returns a collection of all metadata items of a specified type.
		/// </summary>
		public List<MetadataStructureItem> GetAllItems(MetadataType type)
		{
			List<MetadataStructureItem> res = new List<MetadataStructureItem>();

			if (this.MetadataItem != null && (this.MetadataItem.Type & type) != 0)
			{
					// Returns the structure nodes themselves rather than their metadata items; the
					// walk and the loading side effect are the same as in GetAllMetadataItems.
					res.Add(this);
			}

			this.InternalSetChildItemsLoaded(true);

			foreach (MetadataStructureItem i in this.Items)
			{
				res.AddRange(i.GetAllItems(type));
			}
			return res;
		}

		/// <summary>
		/// Assign itself from another object.
		/// </summary>
		public override void Assign(object source)
		{
			MetadataStructureItem item = source as MetadataStructureItem;
			if (item != null)
			{
				// One update region so all the property copies below produce a single begin/end
				// pair.
				using (this.GetUpdateRegion())
				{
					base.Assign(source);

					this.AllowChildAutoItems = item.AllowChildAutoItems;
					this.MetadataFilter = item.MetadataFilter;
					this.Caption = item.Caption;
					this.ImageIndex = item.ImageIndex;
					// Only the name is copied, not the item reference, so the copy resolves its
					// item itself once it is bound; this setter throws if this node already has an
					// item set through MetadataItem.
					this.MetadataName = item.MetadataName;

					// Children are deep-copied through recursive Assign, and only non-dynamic ones
					// are copied because dynamic ones are regenerated on load.
					this.Items.Clear();
					foreach (MetadataStructureItem i in item.Items)
					{
						if (!i.IsDynamic)
						{
							MetadataStructureItem buf = new MetadataStructureItem();
							buf.Assign(i);
							this.Items.Add(buf);
						}
					}
				}
				return;
			}
			// Sources that are not structure items go straight to the base implementation.
			base.Assign(source);
		}

		// ------------------------    Protected methods    ------------------------

		protected override void DoUpdateBeginning()
		{
			base.DoUpdateBeginning();

			// Structure-level events fire only when the parent has loaded its children, so
			// unattached or unloaded subtrees stay silent.
			if (this.IsBound)
				this.Structure.RaiseItemUpdateStarted(this);
		}

		protected override void DoUpdated()
		{
			base.DoUpdated();

			if (this.IsBound)
				this.Structure.RaiseItemUpdated(this);
		}

		protected override void DoUpdateEnded()
		{
			base.DoUpdateEnded();

			if (this.IsBound)
				this.Structure.RaiseItemUpdateEnded(this);
		}

		// ------------------------    Private routines    ------------------------

		private void InternalSetChildItemsLoaded(bool Value)
		{
			// No-op when the state is unchanged, which also stops the recursive parent loading
			// once an ancestor is already loaded.
			if (this.FIsChildItemsLoaded != Value)
			{
				if (Value)
				{
					// check a structure hierarchy first

					if (this.Parent != null)
						this.Parent.LoadChildItems();
				}
				else
				{
					// iterate through all children and ask them to remove their child items
					foreach (MetadataStructureItem i in this.Items)
					{
						// Grandchildren are unloaded before this level, so the subtree is cleared
						// bottom-up.
						i.UnloadChildItems();
					}
				}

				// prevent updates when filling/clearing itself
				using (this.GetUpdateRegion())
				{
					this.FIsChildItemsLoaded = Value;

					this.NotifyUpdated();

					MetadataStructure Struct = this.Structure;
					if (this.FIsChildItemsLoaded)
					{
						// The try/finally ensures ItemBound follows ItemBinding even if building
						// the children throws.
						Struct.RaiseItemBinding(this);
						try
						{
							// the child items could be added by user manually
							// they have to be bound to metadata objects as well

							foreach (MetadataStructureItem i in this.Items)
							{
								// Hand-added children are announced and have their names resolved
								// here, because FItems_ItemAdded does that only while the node is
								// loaded.
								i.InternalItemAdded();
							}

							// Generated children are added after the loaded flag is set, so each
							// Items.Add announces them through FItems_ItemAdded.
							this.BuildChildItems();
						}
						finally
						{
							Struct.RaiseItemBound(this);
						}
					}
					else
					{
						Struct.RaiseItemUnbinding(this);
						try
						{
							// Iterates backwards so RemoveAt never shifts an unvisited index: with
							// three children, indexes 2, 1 and 0 are each visited once.
							for (int i = this.Items.Count - 1; i >= 0; i--)
							{
								MetadataStructureItem item = this.Items[i];
								item.InternalItemRemoving();
								// Non-dynamic children stay in the list for the next load; only
								// their removal is announced.
								if (item.IsDynamic)
									this.Items.RemoveAt(i);
							}
						}
						finally
						{
							Struct.RaiseItemUnbound(this);
						}
					}
				}
			}
		}

		/// <summary>
		/// Unless the container is offline, loads the item's children with the expanded type first.
		/// It collects children whose type matches the mask and recurses into non-matching children
		/// whose type value is numerically no greater than the mask, so levels removed from the
		/// mask are flattened into the result.
		/// </summary>
		private void InternalEnumItems(MetadataItem item, MetadataType type, IList<MetadataItem> list)
		{
			// obtain a list of all items to display
			if (!item.MetadataContainer.OfflineMode)
			{
				MetadataType loadType = MetadataItem.ExpandMetadataType(type);
				item.Items.Load(loadType, false);
			}

			foreach (MetadataItem mi in item.Items)
			{
				if ((mi.Type & type) != 0)
				{
					list.Add(mi);
				}
				else if (mi.Type <= type)
				{
					this.InternalEnumItems(mi, type, list);
				}
			}
		}

		private void InternalSetAllowChildAutoItems(bool Value)
		{
			// A change unloads the children so the next load rebuilds them with the new setting.
			if (this.FAllowChildAutoItems != Value)
			{
				using (this.GetUpdateRegion())
				{
					this.UnloadChildItems();
					this.FAllowChildAutoItems = Value;

					this.NotifyUpdated();
				}
			}
		}

		/// <summary>
		/// Children come from two sources in order: items selected by the filter, then, if allowed,
		/// items enumerated from this node's own metadata item.
		/// </summary>
		internal void BuildChildItems()
		{
			int prevCount = this.MetadataFilter.Count;

			// add specified children from metatadata filter
			if (prevCount > 0)
			{
				// With no own item, the filter searches the nearest ancestor's item, which is how
				// the type folders created below get their contents.
				MetadataItem tmpP = this.MetadataItem;
				if (tmpP == null)
					tmpP = this.ParentMetadataItem;

				// The search type is ObjectMetadata when searching inside a metadata object, and
				// Objects otherwise.
				foreach (MetadataItem item in tmpP.FindItems<MetadataItem>(this.MetadataFilter,
					tmpP is MetadataObject ? MetadataType.ObjectMetadata
					: MetadataType.Objects))
				{
					// Marked dynamic so that unloading removes it again.
					MetadataStructureItem subItem = new MetadataStructureItem(true);
					subItem.MetadataItem = item;

					this.Items.Add(subItem);
				}
			}

			if (this.AllowChildAutoItems)
			{
				// Auto items need this node's own item; folder nodes without an item are filled
				// only by their filter.
				if (this.MetadataItem != null)
				{
					MetadataStructureOptions Options = this.Structure.Options;
					IList<MetadataItem> EnumItems = new List<MetadataItem>();

					MetadataType Type = MetadataType.Server | MetadataType.Database | MetadataType.Schema | MetadataType.Package
						| MetadataType.Table | MetadataType.View | MetadataType.Procedure | MetadataType.Synonym
						| MetadataType.UserQuery | MetadataType.UserField;
					// Example: with GroupByServers off, GroupByDatabases on, GroupBySchemas off
					// and ShowFields off, the mask keeps Database, Package, Table, View,
					// Procedure, Synonym, UserQuery and UserField.
					if (!Options.GroupByServers)
						Type &= ~MetadataType.Server;
					if (!Options.GroupByDatabases)
						Type &= ~MetadataType.Database;
					if (!Options.GroupBySchemas)
						Type &= ~MetadataType.Schema;
					if (Options.ShowFields)
						Type |= MetadataType.Field;

					this.InternalEnumItems(this.MetadataItem, Type, EnumItems);

					// Union of the types actually found, used to create only the folders that
					// would have contents.
					MetadataType AvailableTypesInternal = 0;

					foreach (MetadataItem i in EnumItems)
					{
						AvailableTypesInternal |= i.Type;
					}

					// Each folder is a dynamic node without a metadata item whose filter selects
					// one object type, so it is filled from this node's item when it is loaded.
					if (Options.GroupByTypes && (AvailableTypesInternal & MetadataType.Objects) > 0)
					{
						// create category nodes

						if ((AvailableTypesInternal & MetadataType.Table) > 0)
						{
							MetadataStructureItem STableFolder = new MetadataStructureItem(true);
							STableFolder.Caption = Options.TablesFolderText;
							STableFolder.ImageIndex = Options.FolderImageIndex;
							STableFolder.MetadataFilter.Add().ObjectTypes = MetadataType.Table;
							this.Items.Add(STableFolder);
						}

						if ((AvailableTypesInternal & MetadataType.View) > 0)
						{
							MetadataStructureItem SViewFolder = new MetadataStructureItem(true);
							SViewFolder.Caption = Options.ViewsFolderText;
							SViewFolder.ImageIndex = Options.FolderImageIndex;
							SViewFolder.MetadataFilter.Add().ObjectTypes = MetadataType.View;
							this.Items.Add(SViewFolder);
						}

						if ((AvailableTypesInternal & MetadataType.Procedure) > 0)
						{
							MetadataStructureItem SProceduresFolder = new MetadataStructureItem(true);
							SProceduresFolder.Caption = Options.ProceduresFolderText;
							SProceduresFolder.ImageIndex = Options.FolderImageIndex;
							SProceduresFolder.MetadataFilter.Add().ObjectTypes = MetadataType.Procedure;
							this.Items.Add(SProceduresFolder);
						}

						if ((AvailableTypesInternal & MetadataType.Synonym) > 0)
						{
							MetadataStructureItem SSynonymsFolder = new MetadataStructureItem(true);
							SSynonymsFolder.Caption = Options.SynonymsFolderText;
							SSynonymsFolder.ImageIndex = Options.FolderImageIndex;
							SSynonymsFolder.MetadataFilter.Add().ObjectTypes = MetadataType.Synonym;
							this.Items.Add(SSynonymsFolder);
						}
					}

					// With grouping on, object-typed items live under the folders and only
					// non-object items are added directly; with grouping off, every enumerated
					// item is added directly.
					foreach (MetadataItem mi in EnumItems)
					{
						if (!Options.GroupByTypes || (mi.Type & MetadataType.Objects) == 0)
						{
							MetadataStructureItem SItem = new MetadataStructureItem(true);
							SItem.MetadataItem = mi;
							this.Items.Add(SItem);
						}
					}
				}
			}
		}

		protected virtual bool GetIsBound()
		{
			// A node counts as bound only when its parent has loaded children; a node without a
			// parent is unbound unless a subclass overrides this.
			return this.Parent != null && this.Parent.IsChildItemsLoaded;
		}

		/// <summary>
		/// Returns corresponding metadata item that owns MetadataItem.
		/// </summary>
		private MetadataItem GetParentMetadataItem()
		{
			// Starts at the parent, so this node's own item is never returned.
			MetadataStructureItem i = this.Parent;
			while (i != null)
			{
				if (i.MetadataItem != null)
					return i.MetadataItem;
				i = i.Parent;
			}
			return null;
		}

		/// <summary>
		/// Indicates whether corresponding parent metadata item assigned.
		/// </summary>
		private bool GetIsParentMetadataItem()
		{
			return this.MetadataItem != null || this.GetParentMetadataItem() != null;
		}

		/// <summary>
		/// Tries to discover corresponding metadata items if it's not done yet.
		/// </summary>
		private void MetadataItemOnStructureUpdate()
		{
			// try to update metadata objects if not dynamic and no MetadataItem is assigned and a parent MetadataItem is assigned
			if (!this.IsDynamic && !string.IsNullOrEmpty(this.MetadataName))
			{
				MetadataItem item;
				if (this.MetadataItem == null && this.GetIsParentMetadataItem())
				{
					item = this.ParentMetadataItem.FindItem<MetadataItem>(this.MetadataName);
					if (item  == null)
						item = this.ParentMetadataItem.MetadataContainer.FindItem<MetadataItem>(this.MetadataName);
				}
				else
					item = (this.MetadataItem != null) ? this.MetadataItem : null;

				// Writes through the internal setter, so a named node can hold a resolved item
				// without setting fMetadataItemSet.
				this.InternalSetMetadataItem(item);
			}
		}

		private MetadataStructure GetMetadataStructure()
		{
			MetadataStructureItem i = this;
			while (i != null)
			{
				MetadataStructure structure = i as MetadataStructure;
				if (structure != null)
					return structure;
				i = i.Parent;
			}
			return null;
		}

		private void InternalSetMetadataName(string value)
		{
			// Order: unload, store the name, clear the old item, then resolve only if bound; an
			// unbound node is resolved later, when its parent loads and InternalItemAdded runs.
			if (value != this.fMetadataName)
			{
				using (this.GetUpdateRegion())
				{
					this.UnloadChildItems();

					// reset MetadataItem
					this.fMetadataName = value;
					NotifyUpdated();
					this.InternalSetMetadataItem(null);

					if (this.IsBound)
						this.MetadataItemOnStructureUpdate();
				}
			}
		}

		private void FItems_ItemAdded(object sender, int index, MetadataStructureItem item)
		{
			// Parent is set on every add, loaded or not, so Structure and ParentMetadataItem work
			// for the new child.
			item.Parent = this;

			// if the structure already inited
			if (this.IsChildItemsLoaded)
			{
				using (this.GetUpdateRegion())
				{
					item.InternalItemAdded();
				}
			}
		}

		private void FItems_ItemRemoving(object sender, int index, MetadataStructureItem item)
		{
			// if the structure already inited
			if (this.IsChildItemsLoaded)
			{
				// Removal is announced only while loaded, matching the add side.
				using (this.GetUpdateRegion())
				{
					item.InternalItemRemoving();
				}
			}
		}

		// ------------------------    Structure routines    ------------------------

		private void FMetadataFilter_Updated(object sender, EventArgs e)
		{
			this.UnloadChildItems();
		}

		private void InternalSetMetadataItem(MetadataItem value)
		{
			// Children are unloaded first because they depend on the item; handlers move from the
			// old item to the new one.
			if (this.fMetadataItem != value)
			{
				using (this.GetUpdateRegion())
				{
					this.UnloadChildItems();

					if (this.fMetadataItem != null) 
					{
						this.fMetadataItem.Updated -= new EventHandler(MetadataItem_Updated);
						this.fMetadataItem.Disposing -= new EventHandler(MetadataItem_Disposing);
					}
					// replace a metadata item
					this.fMetadataItem = value;

					this.NotifyUpdated();

					if (this.fMetadataItem != null)
					{
						this.fMetadataItem.Disposing += new EventHandler(MetadataItem_Disposing);
						this.fMetadataItem.Updated += new EventHandler(MetadataItem_Updated);
					}
				}
			}
		}

		private void MetadataItem_Updated(object sender, EventArgs e)
		{
			using (this.GetUpdateRegion())
			{
				this.NotifyUpdated();
			}
		}

		/// <summary>
		/// When the item goes away, the reference is cleared through the public setter, which also
		/// clears its flag, and a dynamic node removes itself from its parent, raising
		/// ItemRemoving.
		/// </summary>
		private void MetadataItem_Disposing(object sender, EventArgs e)
		{
			using (this.GetUpdateRegion())
			{
				this.MetadataItem = null;
				this.NotifyUpdated();

				if (this.IsDynamic)
					this.Parent.Items.Remove(this);
			}
		}

		private void InternalSetCaption(string value)
		{
			if (value != this.FCaption)
			{
				using (this.GetUpdateRegion())
				{
					this.FCaption = value;
					this.NotifyUpdated();
				}
			}
		}

		private void InternalSetImageIndex(int value)
		{
			if (this.FImageIndex != value)
			{
				using (this.GetUpdateRegion())
				{
					this.FImageIndex = value;
					this.NotifyUpdated();
				}
			}
		}

		/// <summary>
		/// Builds a string for the ViewText element and returns its value.
		/// </summary>
		public string GetDisplayCaption()
		{
			// Precedence: explicit caption, then the item's SQL name qualified relative to the
			// parent metadata item, then the raw MetadataName, which may be null.
			if (!string.IsNullOrEmpty(this.Caption))
				return this.Caption;
			if (this.MetadataItem != null)
				return this.MetadataItem.GetQualifiedNameSQL(this.ParentMetadataItem, this.MetadataItem.SQLContext.SQLBuilderMetadata);
			return this.MetadataName;
		}

		/// <summary>
		/// Builds an index for the ImageIndex and returns its value.
		/// </summary>
		public int GetDisplayImageIndex()
		{
			// An explicit index wins; otherwise the index is picked from the structure options by
			// the item's exact type value.
			if (this.ImageIndex != -1)
				return this.ImageIndex;

			MetadataStructureOptions Options = this.Structure.Options;

			if (this.MetadataItem != null)
			{
				switch (this.MetadataItem.Type)
				{
					case MetadataType.Server:
						return Options.ServerImageIndex;
					case MetadataType.Database:
						return Options.DatabaseImageIndex;
					case MetadataType.Schema:
						return Options.SchemaImageIndex;
					case MetadataType.Package:
						return Options.PackageImageIndex;
					case MetadataType.Table:
						// The cast expects table, view, procedure and synonym items to be
						// MetadataObject instances; virtual objects take precedence over the
						// system/user split.
						if (((MetadataObject)this.MetadataItem).IsVirtual())
							return Options.VirtualObjectImageIndex;
						if (!this.MetadataItem.System)
							return Options.UserTableImageIndex;
						else
							return Options.SystemTableImageIndex;
					case MetadataType.View:
						if (((MetadataObject)this.MetadataItem).IsVirtual())
							return Options.VirtualObjectImageIndex;
						if (!this.MetadataItem.System)
							return Options.UserViewImageIndex;
						else
							return Options.SystemViewImageIndex;
					case MetadataType.Procedure:
						if (((MetadataObject)this.MetadataItem).IsVirtual())
							return Options.VirtualObjectImageIndex;
						if (!this.MetadataItem.System)
							return Options.UserProcedureImageIndex;
						else
							return Options.SystemProcedureImageIndex;
					case MetadataType.Synonym:
						if (((MetadataObject)this.MetadataItem).IsVirtual())
							return Options.VirtualObjectImageIndex;
						if (!this.MetadataItem.System)
							return Options.UserSynonymImageIndex;
						else
							return Options.SystemSynonymImageIndex;
					case MetadataType.Field:
						if (((MetadataField)this.MetadataItem).IsVirtual())
							return Options.VirtualFieldImageIndex;
						if (!((MetadataField)this.MetadataItem).PrimaryKey)
							return Options.FieldImageIndex;
						else
							return Options.PrimaryKeyImageIndex;
					case MetadataType.Parameter:
						return Options.ParameterImageIndex;
					case MetadataType.ForeignKey:
						return Options.ForeignKeyImageIndex;
				}
				// Types not matched exactly fall through here: namespace-like types get the folder
				// image, other object types the user-table image, and a node with children the
				// folder image.
				if ((this.MetadataItem.Type & (MetadataType.Root | MetadataType.Namespaces | MetadataType.Aggregate)) > 0)
					return Options.FolderImageIndex;
				if ((this.MetadataItem.Type & MetadataType.Objects) > 0)
					return Options.UserTableImageIndex;
			}
			if (this.Items.Count > 0)
				return Options.FolderImageIndex;

			// -1 means no image, the same value as an unset ImageIndex.
			return -1;
		}

		private void InternalItemAdded()
		{
			// Announces the node first and then resolves its name against the now-loaded parent.
			this.Structure.RaiseItemAdded(this);

			MetadataItemOnStructureUpdate();
		}

		private void InternalItemRemoving()
		{
			this.Structure.RaiseItemRemoving(this);
		}

		internal virtual void WriteXMLNode(XmlWriter writer)
		{
			writer.WriteStartElement(Constants.SQLBUILDER_METADATA_STRUCTURE_ITEM);
			{
				// AllowChildAutoItems and ImageIndex are always written in invariant form; name,
				// caption and filter only when non-empty, and a directly set MetadataItem is not
				// written at all.
				writer.WriteAttributeString(Constants.SQLBUILDER_METADATA_STRUCTURE_ALLOW_CHILD_AUTOITEMS, this.AllowChildAutoItems.ToString(CultureInfo.InvariantCulture));

				if (!string.IsNullOrEmpty(this.MetadataName))
				{
					writer.WriteAttributeString(Constants.SQLBUILDER_METADATA_STRUCTURE_METADATA_NAME, this.MetadataName);
				}

				if (!string.IsNullOrEmpty(this.Caption))
				{
					writer.WriteAttributeString(Constants.SQLBUILDER_METADATA_STRUCTURE_CAPTION, this.Caption);
				}

				writer.WriteAttributeString(Constants.SQLBULDER_METADATA_STRUCTURE_IMAGE_INDEX, this.ImageIndex.ToString(CultureInfo.InvariantCulture));

				if (FMetadataFilter.Count > 0)
					FMetadataFilter.WriteXMLNode(writer);

				foreach (MetadataStructureItem i in this.Items)
				{
					// Dynamic children are rebuilt on load, so only hand-defined ones are
					// persisted.
					if (!i.IsDynamic)
						i.WriteXMLNode(writer);
				}
			}
			writer.WriteEndElement();
		}

		internal virtual void ReadXMLNode(XmlReader reader)
		{
			// Unknown attributes are ignored; bool.Parse and int.Parse throw on malformed values.
			while (reader.MoveToNextAttribute())
			{
				if (reader.Name == Constants.SQLBUILDER_METADATA_STRUCTURE_ALLOW_CHILD_AUTOITEMS)
				{
					AllowChildAutoItems = bool.Parse(reader.Value);
				}
				else if (reader.Name == Constants.SQLBUILDER_METADATA_STRUCTURE_METADATA_NAME)
				{
					this.MetadataName = reader.Value;
				}
				else if (reader.Name == Constants.SQLBUILDER_METADATA_STRUCTURE_CAPTION)
				{
					this.Caption = reader.Value;
				}
				else if (reader.Name == Constants.SQLBULDER_METADATA_STRUCTURE_IMAGE_INDEX)
				{
					this.ImageIndex = int.Parse(reader.Value);
				}
			}

			reader.MoveToElement();
			// An empty element has no children, and reading on would consume the following
			// siblings.
			if (!reader.IsEmptyElement)
			{
				int sectionDepth = reader.Depth;
				while (reader.Read())
				{
					// Stops at the first node back at this element's depth, such as the end tag;
					// nested items consume their own subtrees through the recursive call.
					if (reader.Depth <= sectionDepth)
						break;

					if (reader.IsStartElement())
					{
						string localName = reader.LocalName;
						if (localName == Constants.SQLBUILDER_METADATA_FILTER)
						{
							this.MetadataFilter.ReadXMLNode(reader);
						}
						else if (localName == Constants.SQLBUILDER_METADATA_STRUCTURE_ITEM)
						{
							// Nested items are read recursively and then added, which sets their
							// Parent and announces them if this node is loaded.
							MetadataStructureItem item = new MetadataStructureItem();
							item.ReadXMLNode(reader);
							this.Items.Add(item);
						}
					}
				}
			}
		}

		/// <summary>
		/// Determines whether item is folder item. 
		/// Returns true in case when there is no corresponding metadata item or metadata item is a structure item.
		/// </summary>
		public bool IsFolder()
		{
			// Namespace-like and aggregate items count as folders, as do nodes with no metadata
			// item, such as the generated type folders.
			return this.MetadataItem == null || ((this.MetadataItem.Type & (MetadataType.Root | MetadataType.Namespaces | MetadataType.Aggregate)) > 0);
		}
	}
}
