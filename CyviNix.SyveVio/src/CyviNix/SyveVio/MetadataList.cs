/*
 * Keeps the child metadata items of one parent (server, database, schema, object and so on) and
 * loads them on demand. A name index, updated through the add and remove hooks, serves the
 * FindItems, FindIndex and FindItem families. A bit set of loaded types records which levels have
 * already been fetched. LoadImpl fetches only the types not yet loaded into a temporary list,
 * filters the results, then merges them into this list by name and type. The merge updates
 * existing items in place and adds clones of new ones. Typed selections and the GetItems helpers
 * filter the current contents without loading anything.
 */
using System;
using System.Collections.Generic;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// A collection of metadata objects
	/// </summary>
	[Serializable]
	public class MetadataList : UpdatableObjectList<MetadataItem>
	{
		/// <summary>
		/// Set once by the private constructor; the item constructor copies it from the parent
		/// item, so a list and its parent share one context.
		/// </summary>
		private readonly BaseSQLContext _sqlContext;

        /// <summary>
        /// Returns a <see cref="BaseSQLContext"/> to which this list belongs.
        /// </summary>
		public BaseSQLContext SQLContext
		{
			get { return _sqlContext; }
		}

		/// <summary>
		/// Null when the list is built from a context alone; LoadImpl, Load and LoadWhenOnline
		/// dereference Parent.MetadataContainer, so only lists with a parent can load.
		/// </summary>
		private readonly MetadataItem _parent;

        /// <summary>
        /// Returns a <see cref="MetadataItem"/> to which this list belongs.
        /// </summary>
		public MetadataItem Parent
		{
			get { return _parent; }
		}


        /// <summary>
        /// Allows to quickly extract parameter (<see cref="MetadataType.Parameter"/>) items from the metadata collection.
        /// </summary>
        public MetadataSelection<MetadataParameter> Parameters
		{
			// Each access builds a new selection over this list, filtered by a MetadataType flag
			// set; nothing is cached.
			get { return new MetadataSelection<MetadataParameter>(this, MetadataType.Parameter); }
		}

        /// <summary>
        /// Allows to quickly extract metadata fields (<see cref="MetadataType.Field"/> and <see cref="MetadataType.UserField"/>) from the metadata collection.
        /// </summary>
        public MetadataSelection<MetadataField> Fields
		{
			// Two flags are combined, so user-defined fields are returned together with ordinary
			// fields.
			get { return new MetadataSelection<MetadataField>(this, MetadataType.Field|MetadataType.UserField); }
		}

        /// <summary>
        /// Allows to quickly extract foreign keys (<see cref="MetadataType.ForeignKey"/>) from the metadata collection.
        /// </summary>
        public MetadataSelection<MetadataForeignKey> ForeignKeys
		{
			get { return new MetadataSelection<MetadataForeignKey>(this, MetadataType.ForeignKey); }
		}
		
        /// <summary>
        /// Allows to quickly extract db objects (<see cref="MetadataType.Objects"/> except <see cref="MetadataType.Aggregate"/>) from the metadata collection.
        /// </summary>
        public MetadataSelection<MetadataObject> Objects
		{
			get { return new MetadataSelection<MetadataObject>(this, MetadataType.Objects); }
		}

        /// <summary>
        /// Allows to quickly extract db tables (<see cref="MetadataType.Table"/>) from the metadata collection.
        /// </summary>
        public MetadataSelection<MetadataObject> Tables
        {
            get { return new MetadataSelection<MetadataObject>(this, MetadataType.Table); }
        }

        /// <summary>
        /// Allows to quickly extract db views (<see cref="MetadataType.View"/>) from the metadata collection.
        /// </summary>
        public MetadataSelection<MetadataObject> Views
        {
            get { return new MetadataSelection<MetadataObject>(this, MetadataType.View); }
        }

        /// <summary>
        /// Allows to quickly extract db procedures (<see cref="MetadataType.Procedure"/>) from the metadata collection.
        /// </summary>
        public MetadataSelection<MetadataObject> Procedures
        {
            get { return new MetadataSelection<MetadataObject>(this, MetadataType.Procedure); }
        }

        /// <summary>
        /// Allows to quickly extract db synonyms (<see cref="MetadataType.Synonym"/>) from the metadata collection.
        /// </summary>
        public MetadataSelection<MetadataObject> Synonyms
        {
            get { return new MetadataSelection<MetadataObject>(this, MetadataType.Synonym); }
        }

        /// <summary>
        /// Allows to quickly extract namespaces (<see cref="MetadataType.Namespaces"/>) from the metadata collection.
        /// </summary>
        public MetadataSelection<MetadataNamespace> Namespaces
		{
			get { return new MetadataSelection<MetadataNamespace>(this, MetadataType.Namespaces); }
		}

        /// <summary>
        /// Allows to quickly extract server namespaces (<see cref="MetadataType.Server"/>) from the metadata collection.
        /// </summary>
        public MetadataSelection<MetadataNamespace> Servers
		{
			get { return new MetadataSelection<MetadataNamespace>(this, MetadataType.Server); }
		}

        /// <summary>
        /// Allows to quickly extract database namespaces (<see cref="MetadataType.Database"/>) from the metadata collection.
        /// </summary>
        public MetadataSelection<MetadataNamespace> Databases
		{
			get { return new MetadataSelection<MetadataNamespace>(this, MetadataType.Database); }
		}

        /// <summary>
        /// Allows to quickly extract schema namespaces (<see cref="MetadataType.Schema"/>) from the metadata collection.
        /// </summary>
        public MetadataSelection<MetadataNamespace> Schemas
		{
			get { return new MetadataSelection<MetadataNamespace>(this, MetadataType.Schema); }
		}

        /// <summary>
        /// Allows to quickly extract package namespaces (<see cref="MetadataType.Package"/>) from the metadata collection.
        /// </summary>
        public MetadataSelection<MetadataNamespace> Packages
		{
			get { return new MetadataSelection<MetadataNamespace>(this, MetadataType.Package); }
		}


        /// <summary>
        /// Kept in step with the list contents by OnItemAdded and OnItemRemoving, and queried by
        /// FindItems(string, MetadataType), which every name-based lookup here reaches.
        /// </summary>
        private MetadataItemIndex _nameIndex = new MetadataItemIndex();


        /// <summary>
        /// Both public constructors funnel here; the item overload takes the context from the
        /// parent, so passing a null parent to it fails before this runs.
        /// </summary>
        private MetadataList(BaseSQLContext sqlContext, MetadataItem parent)
		{
			_sqlContext = sqlContext;
			_parent = parent;
		}

        /// <summary>
        /// Creates an instance with the specified SQL context.
        /// </summary>
		public MetadataList(BaseSQLContext sqlContext)
			: this(sqlContext, null)
		{ }
		
        /// <summary>
        /// Creates an instance with the specified parent <see cref="MetadataItem"/>.
        /// </summary>
		public MetadataList(MetadataItem parent)
			: this(parent.SQLContext, parent)
		{ }

        /// <summary>
        /// Releases resources used by the object.
        /// </summary>
		public override void Dispose()
		{
			// Clear runs before the index is freed because removing items goes through
			// OnItemRemoving, which unregisters each one from _nameIndex.
			NotifyDisposing();
			Clear();
			Helpers.Free(ref _nameIndex);

			base.Dispose();
		}

        /// <summary>
        /// Copies all elements from the specified <paramref name="source"/> object.
        /// </summary>
		public override void Assign(object source)
		{
			// Only enumerables of MetadataItem get an item copy; any other source is passed
			// straight to the base Assign.
			IEnumerable<MetadataItem> oSource = source as IEnumerable<MetadataItem>;
			if (oSource != null)
			{
				// The update region wraps the clear and all the adds, so changes are grouped into
				// one update rather than one per item.
				using (GetUpdateRegion())
				{
					base.Assign(source);
					// Clear(MetadataType.All) also resets every loaded flag, so after the copy the
					// flags come only from a MetadataList source.
					Clear();
					// Each child is cloned with this list as its owner, because OnItemAdding
					// rejects items whose ParentItems is another list.
					foreach (MetadataItem child in oSource)
						Add(child.Clone(this));

					var typedSource = source as MetadataList;
					if (typedSource != null)
						_loadedTypes = typedSource._loadedTypes;
				}
			}
			else
				base.Assign(source);
		}

		/// <summary>
		/// Enforces ownership: an item may only be added to the list it was created for. That is
		/// why every adding path here first calls Clone(this), and LoadImpl calls Clone(loader).
		/// </summary>
		protected override void OnItemAdding(int index, MetadataItem item)
		{
		    if (!ReferenceEquals(item.ParentItems, this))
				throw new ArgumentException(Strings.CollectionAlreadyContainsParent);

			base.OnItemAdding(index, item);
		}

		/// <summary>
		/// Gets the list of metadata objects matching to the specified
		/// filter of the items and their parents
		/// </summary>
		/// <returns>A List&lt;<typeparamref name="T"/>&gt; of items.</returns>
		/// <typeparam name="T">Type parameter of the resulting list.</typeparam>
		public List<T> GetItems<T>(MetadataType types) where T : MetadataItem
		{
			// Shallow filter over the current items. An item matches when its type shares any bit
			// with types and it is a T. For example, types Table|View keeps tables and views, but
			// a view is skipped when T is MetadataNamespace.
			List<T> list = new List<T>();
			foreach (MetadataItem item in this)
			{
				if ((((int)item.Type & (int)types) <= 0))
					continue;

				T itemOfT = item as T;
				if (itemOfT == null)
					continue;

				list.Add(itemOfT);
			}
			return list;
		}

		/// <summary>
		/// Gets the recursive list of metadata objects
		/// </summary>
		/// <returns>A List&lt;<typeparamref name="T"/>&gt; of items.</returns>
		/// <typeparam name="T">Type parameter of the resulting list.</typeparam>
		public List<T> GetItemsRecursive<T>(MetadataType types) where T : MetadataItem
		{
			List<T> list = new List<T>();
			// Walks the already-loaded tree depth-first and never loads. A parent is listed before
			// its descendants, and children are visited even when the parent itself does not
			// match.
			foreach (MetadataItem item in this)
			{
				if ((((int) item.Type & (int) types) > 0))
				{
					T itemOfT = item as T;
					if (itemOfT != null)
						list.Add(itemOfT);
				}
				list.AddRange(item.Items.GetItemsRecursive<T>(types));
			}
			return list;
		}

		/// <summary>
		/// Gets the list of the defaults metadata namespaces
		/// </summary>
		/// <returns>A List&lt;<typeparamref name="T"/>&gt; of items.</returns>
		/// <typeparam name="T">Type parameter of the resulting list.</typeparam>
		public List<T> GetDefaultItems<T>(MetadataType types) where T : MetadataItem
		{
			// Same test as GetItems, plus the item must be marked Default; used to pick default
			// namespaces.
			List<T> list = new List<T>();
			foreach (MetadataItem item in this)
			{
				if (!item.Default)
					continue;

				if ((((int)item.Type & (int)types) <= 0))
					continue;

				T typedItem = item as T;
				if (typedItem == null)
					continue;

				list.Add(typedItem);
			}
			return list;
		}

		/// <summary>
		/// Items are cloned into this list, so the source items keep their own owner and are never
		/// moved.
		/// </summary>
		public void AddRange<T>(IEnumerable<T> range) where T : MetadataItem
		{
			using (GetUpdateRegion())
				foreach (T child in range)
					Add(child.Clone(this));
		}

		/// <summary>
		/// Removes every item whose type shares a bit with types, then marks those types as not
		/// loaded so a later load fetches them again.
		/// </summary>
		public void Clear(MetadataType types)
		{
			using (GetUpdateRegion())
			{
				// Walks backwards so RemoveAt does not shift unvisited items. With 3 items,
				// removing index 2 leaves indices 0 and 1 unchanged for the next steps.
				for (int i = Count - 1; i >= 0; --i)
				{
					if (((int)(this[i].Type) & (int)types) > 0)
						RemoveAt(i);
				}

				SetLoaded(types, false);
			}
		}

		/// <summary>
		/// The parameterless Clear also wipes all loaded flags, not just the items.
		/// </summary>
		public override void Clear()
		{
			Clear(MetadataType.All);
		}

		/// <summary>
		/// Registering after the item is accepted by OnItemAdding keeps rejected items out of the
		/// name index.
		/// </summary>
		protected override void OnItemAdded(int index, MetadataItem item)
		{
			_nameIndex.RegisterItem(item);

			base.OnItemAdded(index, item);
		}

	    /// <summary>
	    /// Unregistering happens before the removal completes, so the index never refers to a
	    /// removed item.
	    /// </summary>
	    protected override void OnItemRemoving(int index, MetadataItem item)
	    {
	        _nameIndex.UnregisterItem(item);
	        
            base.OnItemRemoving(index, item);
	    }

	    /// <summary>
	    /// Maps each found item to its position with IndexOf, which scans the list once per item;
	    /// the output order follows the input order.
	    /// </summary>
	    private IList<int> FindIndicesImpl<T>(IEnumerable<T> items) where T : MetadataItem
	    {
	        IList<int> result = new List<int>();
            foreach (T item in items)
                result.Add(IndexOf(item));

            return result;
	    }

		public IList<int> FindIndices<T>(string name) where T : MetadataItem
		{
			return FindIndicesImpl(FindItems<T>(name));
		}

		public IList<int> FindIndices<T>(string name, MetadataType types) where T : MetadataItem
		{
			return FindIndicesImpl(FindItems<T>(name, types));
		}
		
		public IList<int> FindIndices<T>(AstToken name) where T : MetadataItem
		{
			return FindIndicesImpl(FindItems<T>(name));
		}

		public IList<int> FindIndices<T>(AstToken name, MetadataType types) where T : MetadataItem
		{
			return FindIndicesImpl(FindItems<T>(name, types));
		}
		
		public IList<int> FindIndices<T>(MetadataQualifiedNamePart namePart) where T : MetadataItem
		{
			return FindIndicesImpl(FindItems<T>(namePart));
		}

		public IList<T> FindItems<T>(string name) where T : MetadataItem
		{
			return FindItems<T>(name, MetadataType.All);
		}

		/// <summary>
		/// Gets name candidates from the index, then keeps those whose type shares a bit with types
		/// and that are of type T. The result is empty when nothing matches.
		/// </summary>
		public IList<T> FindItems<T>(string name, MetadataType types) where T : MetadataItem
		{
			IList<MetadataItem> i = _nameIndex.FindByName(name);

			var found = new List<T>();
			foreach (MetadataItem item in i)
			{
				if ((((int)item.Type & (int)types) <= 0))
					continue;

				T itemOfT = item as T;
				if (itemOfT == null)
					continue;

				found.Add(itemOfT);
			}
			return found;
		}

        public IList<T> FindItems<T>(AstToken name) where T : MetadataItem
		{
			return FindItems<T>(name, MetadataType.All);
		}

		public IList<T> FindItems<T>(AstToken name, MetadataType types) where T : MetadataItem
		{
			// A token is first turned into a name string by the context's syntax provider, so
			// lookups by token and by string use the same index.
			string nameString = name.SQLContext.SyntaxProvider.TokenToString(name);
			return FindItems<T>(nameString, types);
		}

		public IList<T> FindItems<T>(MetadataQualifiedNamePart namePart) where T : MetadataItem
		{
			// Both the name and the type filter come from the qualified-name part.
			return FindItems<T>(namePart.Name, namePart.Type);
		}

        public int FindIndex<T>(string name) where T : MetadataItem
        {
            return FindIndex<T>(name, MetadataType.All);
		}

		/// <summary>
		/// No match gives -1. When several items match, the indices are reduced to one with
		/// Helpers.MinIntValue, the same reduction FindItem uses, so both return the same item for
		/// the same arguments.
		/// </summary>
		public int FindIndex<T>(string name, MetadataType types) where T : MetadataItem
		{
            IList<int> indices = FindIndices<T>(name, types);
            switch (indices.Count)
            {
                case 0:
                    return -1;
                case 1:
                    return indices[0];
                default:
                    return Helpers.MinIntValue(indices);
            }
		}

		public int FindIndex<T>(AstToken name) where T : MetadataItem
		{
            return FindIndex<T>(name, MetadataType.All);
		}

		public int FindIndex<T>(AstToken name, MetadataType types) where T : MetadataItem
		{
			string nameString = name.SQLContext.SyntaxProvider.TokenToString(name);
			return FindIndex<T>(nameString, types);
		}

		public int FindIndex<T>(MetadataQualifiedNamePart namePart) where T : MetadataItem
		{
			return FindIndex<T>(namePart.Name, namePart.Type);
		}

        public T FindItem<T>(string name) where T : MetadataItem
		{
			return FindItem<T>(name, MetadataType.All);
		}

		/// <summary>
		/// No match returns null (default of a reference type), one match is returned directly, and
		/// several matches are resolved through their list positions with Helpers.MinIntValue.
		/// </summary>
		public T FindItem<T>(string name, MetadataType types) where T : MetadataItem
		{
			IList<T> items = FindItems<T>(name, types);
			switch (items.Count)
			{
				case 0:
					return default(T);
				case 1:
					return items[0];
				default:
					IList<int> indices = FindIndicesImpl(items);
					return (T)this[Helpers.MinIntValue(indices)];
			}
		}

		public T FindItem<T>(AstToken name) where T : MetadataItem
		{
			return FindItem<T>(name, MetadataType.All);
		}

		public T FindItem<T>(AstToken name, MetadataType types) where T : MetadataItem
		{
			string nameString = name.SQLContext.SyntaxProvider.TokenToString(name);
			return FindItem<T>(nameString, types);
		}

		public T FindItem<T>(MetadataQualifiedNamePart namePart) where T : MetadataItem
		{
			return FindItem<T>(namePart.Name, namePart.Type);
		}

		/// <summary>
		/// Bit set of the MetadataType levels already fetched for this list; LoadImpl reads it to
		/// skip levels and sets it afterwards. Assign copies it from another MetadataList.
		/// </summary>
		private MetadataType _loadedTypes;

        /// <summary>
        /// Checks if the specific types of metadata items are loaded.
        /// </summary>
        /// <param name="types">The specific set of types to check.</param>
        /// <returns>True if all needed types of metadata items are already loaded; otherwise, false.</returns>
		public bool IsLoaded(MetadataType types)
		{
			// True only when every requested bit is set. With Table|View loaded, asking for Table
			// is true, asking for Table|Procedure is false, and asking for no types is always
			// true.
			return (_loadedTypes & types) == types;
		}

        /// <summary>
        /// Sets/resets the flags about loaded types of metadata items
        /// </summary>
        /// <param name="types">Types to set</param>
        /// <param name="loaded">True to set the flags, False to reset the flags</param>
		public void SetLoaded(MetadataType types, bool loaded)
		{
			// Setting ORs the bits in; clearing masks them out, leaving the other loaded flags
			// unchanged.
			if (loaded)
				_loadedTypes |= types;
			else
				_loadedTypes = (_loadedTypes & ~types);
		}

        /// <summary>
        /// Core loader. Only types in loadTypes that are not yet marked loaded are fetched. Results
        /// are collected in a temporary list, filtered, then merged into this list. Any abort
        /// returns early: the finally block still raises the loaded event, but the collected items
        /// are discarded, no types are marked loaded, and RaiseConnectionIdle is not called.
        /// </summary>
        private void LoadImpl(MetadataType loadTypes, bool defferedLoad, string mask)
        {
            MetadataContainer metadataContainer = Parent.MetadataContainer;
            metadataContainer.ValidateSyntaxProvider();
            // The abort flag is reset before the loading event is raised, so a handler can cancel
            // this load by setting it again.
            metadataContainer.ResetAbortFlag();
            metadataContainer.RaiseItemMetadataLoading(Parent, loadTypes);
            if (metadataContainer.IsAborting)
                return;

            try
            {
                BaseMetadataProvider provider = SQLContext.MetadataProvider;
                BaseSyntaxProvider syntaxProvider = SQLContext.SyntaxProvider;

                // prepare options
                syntaxProvider.InitializeMetadataLoading(SQLContext);

                MetadataLoadingOptions options = metadataContainer.LoadingOptions;
                // For example, with loadTypes Server|Database and Server already loaded,
                // notLoadedTypes is Database, so only that level is fetched.
                MetadataType notLoadedTypes = loadTypes & ~_loadedTypes;
                // Collects the flags of levels actually handled; only these are marked loaded at
                // the end, even if more types were requested.
                MetadataType loadedTypes = 0;

                // New items go into this disposable list, which has the same context and parent;
                // this list changes only in the merge step.
                using (MetadataList loader = new MetadataList(SQLContext, Parent))
                {
                    // When defferedLoad is false (LoadWhenOnline in offline mode) or there is no
                    // metadata provider, all provider-based levels are skipped; only the
                    // virtual-object path below can still add items.
                    if (defferedLoad && provider != null)
                    {
                        // server
                        if ((notLoadedTypes & MetadataType.Server) > 0)
                        {
                            // Servers load only under the root and only if the syntax provider
                            // supports them. The syntax provider's SQL loader runs first when SQL
                            // can be executed, and the metadata provider is used when that is not
                            // possible or returns false.
                            if (Parent.Type == MetadataType.Root && syntaxProvider.IsSupportServers())
                                if (provider.CanExecSQL && syntaxProvider.LoadServers(loader, options))
                                {
                                    // do not try to load servers metadata using metadata provider
                                }
                                else
                                    provider.LoadServers(loader, options);

                            // The flag is set even when the level was not applicable to this
                            // parent, so the level counts as done and is not tried again.
                            loadedTypes |= MetadataType.Server;
                            syntaxProvider.NotifyPartialMetadataLoaded(MetadataType.Server, loader);

                            if (metadataContainer.IsAborting)
                                return;
                        }

                        // database
                        if ((notLoadedTypes & MetadataType.Database) > 0)
                        {
                            // The cast comparison admits parents whose type value is at most
                            // Server; each later namespace level uses the same pattern with its
                            // own bound.
                            if (((int) Parent.Type <= (int) MetadataType.Server) && syntaxProvider.IsSupportDatabases())
                                if (provider.CanExecSQL && syntaxProvider.LoadDatabases(loader, options))
                                {
                                    // do not try to load databases metadata using metadata provider
                                }
                                else
                                    provider.LoadDatabases(loader, options);

                            loadedTypes |= MetadataType.Database;
                            syntaxProvider.NotifyPartialMetadataLoaded(MetadataType.Database, loader);

                            if (metadataContainer.IsAborting)
                                return;
                        }

                        // schema
                        if ((notLoadedTypes & MetadataType.Schema) > 0)
                        {
                            if (((int) Parent.Type <= (int) MetadataType.Database) && syntaxProvider.IsSupportSchemas())
                                if (provider.CanExecSQL && syntaxProvider.LoadSchemas(loader, options))
                                {
                                    // do not try to load schemas metadata using metadata provider
                                }
                                else
                                    provider.LoadSchemas(loader, options);

                            loadedTypes |= MetadataType.Schema;
                            syntaxProvider.NotifyPartialMetadataLoaded(MetadataType.Schema, loader);

                            if (metadataContainer.IsAborting)
                                return;
                        }

                        // package
                        if ((notLoadedTypes & MetadataType.Package) > 0)
                        {
                            if (((int) Parent.Type <= (int) MetadataType.Schema) && syntaxProvider.IsSupportPackages())
                                if (provider.CanExecSQL && syntaxProvider.LoadPackages(loader, options))
                                {
                                    // do not try to load packages metadata using metadata provider
                                }
                                else
                                    provider.LoadPackages(loader, options);

                            loadedTypes |= MetadataType.Package;
                            syntaxProvider.NotifyPartialMetadataLoaded(MetadataType.Package, loader);

                            if (metadataContainer.IsAborting)
                                return;
                        }

                        // objects
                        if ((notLoadedTypes & (MetadataType.Table | MetadataType.View | MetadataType.Synonym |
                                               MetadataType.Procedure)) > 0)
                        {
                            // Objects have no support check, only the parent-level bound. Loading
                            // any object kind marks the whole Objects flag set as loaded.
                            if ((int) Parent.Type <= (int) MetadataType.Package)
                                if (provider.CanExecSQL && syntaxProvider.LoadObjects(loader, options))
                                {
                                    // do not try to load aggregates and objects metadata using metadata provider
                                }
                                else
                                    provider.LoadObjects(loader, options);

                            loadedTypes |= MetadataType.Objects;
                            syntaxProvider.NotifyPartialMetadataLoaded(MetadataType.Objects, loader);

                            if (metadataContainer.IsAborting)
                                return;
                        }

                        // aggregates
                        if ((notLoadedTypes & MetadataType.Aggregate) > 0)
                        {
                            // Aggregates come only from the syntax provider, and only when SQL can
                            // be executed and the parent has no Server.
                            if (((int) Parent.Type <= (int) MetadataType.Package) && Parent.Server == null &&
                                provider.CanExecSQL)
                                syntaxProvider.LoadAggregates(loader, options);

                            loadedTypes |= MetadataType.Aggregate;
                            syntaxProvider.NotifyPartialMetadataLoaded(MetadataType.Aggregate, loader);

                            if (metadataContainer.IsAborting)
                                return;
                        }
                    }

                    // The object-level sub-items (parameters, fields, foreign keys) load only when
                    // the parent is an object or a child of one.
                    if ((Parent.Type & (MetadataType.Table | MetadataType.View | MetadataType.Procedure |
                                        MetadataType.Synonym | MetadataType.Objects)) > 0)
                    {
                        // If the parent is itself an object it is used directly; otherwise its
                        // owning object is used.
                        MetadataObject metadataObject = (Parent.Type & MetadataType.Objects) > 0
                                                            ? (MetadataObject) Parent
                                                            : Parent.Object;

                        if (!metadataObject.IsVirtual())
                        {
                            if (defferedLoad && provider != null)
                            {
                                // params
                                if ((notLoadedTypes & MetadataType.Parameter) > 0)
                                {
                                    // Parameters are fetched only for procedure parents. Both
                                    // sources run, the syntax provider first, and an exception
                                    // from either is swallowed, so the flag is set whatever
                                    // happens.
                                    if (Parent.Type == MetadataType.Procedure)
                                    {
                                        try
                                        {
                                            if (provider.CanExecSQL)
                                                syntaxProvider.LoadParams(loader, options);
                                        }
                                        catch
                                        {
                                        }

                                        try
                                        {
                                            provider.LoadParams(loader, options);
                                        }
                                        catch
                                        {
                                        }
                                    }

                                    loadedTypes |= MetadataType.Parameter;
                                    syntaxProvider.NotifyPartialMetadataLoaded(MetadataType.Parameter, loader);
                                    if (metadataContainer.IsAborting)
                                        return;
                                }

                                // fields
                                if ((notLoadedTypes & MetadataType.Field) > 0)
                                {
                                    // Fields are taken from both sources rather than using one as
                                    // a fallback. The flag covers UserField as well.
                                    try
                                    {
                                        if (provider.CanExecSQL)
                                            syntaxProvider.LoadFields(loader, options);
                                    }
                                    catch
                                    {
                                    }

                                    try
                                    {
                                        provider.LoadFields(loader, options);
                                    }
                                    catch
                                    {
                                    }

                                    loadedTypes |= (MetadataType.Field | MetadataType.UserField);
                                    syntaxProvider.NotifyPartialMetadataLoaded(MetadataType.Field, loader);
                                    if (metadataContainer.IsAborting)
                                        return;
                                }

                                // foreign keys 
                                if ((notLoadedTypes & MetadataType.ForeignKey) > 0)
                                {
                                    try
                                    {
                                        // Foreign keys use the metadata provider only when SQL
                                        // cannot run or the syntax provider's loader returns
                                        // false.
                                        if (!provider.CanExecSQL || !syntaxProvider.LoadForeignKeys(loader, options))
                                            provider.LoadForeignKeys(loader, options);
                                    }
                                    catch
                                    {
                                    }

                                    loadedTypes |= MetadataType.ForeignKey;
                                    syntaxProvider.NotifyPartialMetadataLoaded(MetadataType.ForeignKey, loader);
                                    if (metadataContainer.IsAborting)
                                        return;
                                }
                            }
                        }
                        else
                        {
                            // LoadingVirtualObjects holds the virtual objects currently being
                            // expanded. Finding this object there means its expression leads back
                            // to itself, so loading stops with an exception instead of recursing.
                            if (Helpers.LoadingVirtualObjects.Contains(metadataObject))
                                throw new QueryBuilderException(Strings.CircularLinksInVirtualObject +
                                                                metadataObject.GetQualifiedNameSQL(null,
                                                                                                   SQLContext.
                                                                                                       SQLBuilderExpressionForServer));

                            // Added before expansion and removed in finally, so an exception does
                            // not leave the object marked as loading.
                            Helpers.LoadingVirtualObjects.Add(metadataObject);
                            try
                            {
                                SQLFromSource rootSource = metadataObject.ExpressionAST;

                                if ((notLoadedTypes & (MetadataType.Parameter | MetadataType.Field |
                                                       MetadataType.ForeignKey)) > 0)
                                {
                                    // The expression tree is prepared before its metadata is read;
                                    // the options decide whether recursive virtual objects are
                                    // allowed.
                                    rootSource.RestoreColumnPrefixRecursive(true);
                                    rootSource.PrepareAndFixupRecursive(options.AllowRecursiveVirtualObjects);

                                    foreach (MetadataItem item in rootSource.Metadata)
                                    {
                                        MetadataField mf = item as MetadataField;
                                        // Virtual fields of the source expression are skipped;
                                        // everything else is cloned into the loader list.
                                        if (mf != null && mf.IsVirtual())
                                            continue;

                                        MetadataItem nestedClone = item.Clone(loader);
                                        loader.Add(nestedClone);
                                    }

                                    // One flag covers every object-metadata kind derived from the
                                    // expression.
                                    loadedTypes |= MetadataType.ObjectMetadata;
                                    syntaxProvider.NotifyPartialMetadataLoaded(MetadataType.ObjectMetadata, loader);

                                    if (metadataContainer.IsAborting)
                                        return;
                                }
                            }
                            finally
                            {
                                Helpers.LoadingVirtualObjects.Remove(metadataObject);
                            }
                        }
                    }

                    // The loading options filter runs first. The optional wildcard mask and the
                    // container's per-item filter then remove entries from that result, walking
                    // backwards so removals do not shift unvisited entries.
                    IList<MetadataItem> result = options.Filter(loader);

                    if (!String.IsNullOrEmpty(mask))
                    {
                        for (int i = result.Count - 1; i >= 0; --i)
                        {
                            MetadataItem item = result[i];
                            if (!Helpers.WildcardMatch(mask, item.Name, false))
                                result.RemoveAt(i);
                        }
                    }

                    if (result.Count > 0)
                    {
                        for (int i = result.Count - 1; i >= 0; --i)
                        {
                            MetadataItem item = result[i];
                            if (!metadataContainer.ApplyItemFilter(item))
                                result.RemoveAt(i);
                        }
                    }
                    
                    if (result.Count > 0)
                    {
                        using (GetUpdateRegion())
                        {
                            foreach (MetadataItem item in result)
                            {
                                // Items with a name are matched to existing ones by name and type.
                                // Unnamed foreign keys are matched by their field lists and
                                // referenced object instead, so a reload updates the existing
                                // entry rather than adding a duplicate.
                                MetadataItem oldItem = null;
                                if (!String.IsNullOrEmpty(item.Name))
                                {
                                    oldItem =
                                        FindItem<MetadataItem>(item.Name, item.Type);
                                }
                                else
                                {
                                    MetadataForeignKey foreignKey = item as MetadataForeignKey;
                                    if (foreignKey != null)
                                        oldItem =
                                            FindForeignKey(foreignKey.Fields, foreignKey.ReferencedObjectName,
                                                           foreignKey.ReferencedFields);
                                }

                                // A match is updated in place with Assign, keeping the existing
                                // object; otherwise a clone owned by this list is added.
                                if (oldItem == null)
                                    Add(item.Clone(this));
                                else
                                    oldItem.Assign(item);
                            }
                        }
                    }
                }
                SetLoaded(loadedTypes, true);
            }
            finally
            {
                // Raised with the requested types even after an abort or an exception.
                metadataContainer.RaiseItemMetadataLoaded(Parent, loadTypes);
            }
            metadataContainer.RaiseConnectionIdle();
        }

        /// <summary>
        /// Loads sub-metadata tree
        /// </summary>
        /// <param name="loadTypes">Types to load. This parameter could be <see cref="MetadataType.All"/> (to load all child levels).</param>
        /// <param name="recursive">Set to True to recursive load metadata item list.</param>
		public void Load(MetadataType loadTypes, bool recursive)
		{
            // Loads this level first, then, when recursive, calls Load on each already-present
            // child of the requested types. For example, Load(Database|Schema, true) on the root
            // loads databases, then schemas inside each database. Abort is checked after each
            // child.
            LoadImpl(loadTypes, true, null);

            MetadataContainer container = Parent.MetadataContainer;
			if (container.IsAborting | !recursive)
				return;

			foreach (MetadataItem item in GetItems<MetadataItem>(loadTypes))
			{
				item.Items.Load(loadTypes, true);

				if (container.IsAborting)
					return;
			}
		}

        /// <summary>
        /// Loads metadata list immediately using the specified mask.
        /// </summary>
        public void Load(MetadataType loadTypes, string mask)
        {
            // Loads one level only, keeping items whose names match the mask; it does not recurse.
            LoadImpl(loadTypes, true, mask);
		}

        /// <summary>
        /// Loads just metadata of the specified types without any additional checks.
        /// </summary>
		internal void LoadWhenOnline(MetadataType loadTypes)
		{
            MetadataContainer container = Parent.MetadataContainer;
            // In offline mode defferedLoad is false, so the provider and syntax-provider phases
            // are skipped.
            LoadImpl(loadTypes, !container.OfflineMode, null);
        }

        /// <summary>
        /// Returns a list of foreign key objects matching given criteria.
        /// </summary>
        /// <param name="childFields">List of foreign key field names.</param>
        /// <param name="parentObjectName">Qualified name of referenced foreign key object.</param>
        /// <param name="parentFields">List of referenced foreign key field names.</param>
        /// <returns>The list of foreign key objects</returns>
        public IList<MetadataForeignKey> FindForeignKeys(MetadataNameList childFields,
                                                         MetadataQualifiedName parentObjectName,
                                                         MetadataNameList parentFields)
        {
            IList<MetadataForeignKey> res = new List<MetadataForeignKey>();
            // A key is kept only when all three comparisons return 0; keys are checked in list
            // order.
            foreach (MetadataForeignKey item in ForeignKeys)
            {
                if (SQLContext.CompareMetadataNameList(childFields, item.Fields) != 0)
                    continue;

                if (SQLContext.CompareMetadataQualifiedNames(parentObjectName, item.ReferencedObjectName) != 0)
                    continue;

                if (SQLContext.CompareMetadataNameList(parentFields, item.ReferencedFields) != 0)
                    continue;

                res.Add(item);
            }
            return res;
        }

        /// <summary>
        /// Returns the first foreign key of metadata list matching specified criteria (or nil if no found)
        /// </summary>
        public MetadataForeignKey FindForeignKey(MetadataNameList childFields,
                                                 MetadataQualifiedName parentObjectName,
                                                 MetadataNameList parentFields)
        {
            // Returns the first match in list order, or null if none.
            IList<MetadataForeignKey> res = FindForeignKeys(childFields, parentObjectName, parentFields);
            if (res.Count > 0)
                return res[0];
            return null;
        }
    }
}
