/*
 * Keeps a list of StatsObject entries, matched by metadata object identity, or by qualified-name
 * equality through the SQL context when an entry has no metadata. AddObjectIfNotExists and
 * AddObjects merge entries without duplicating them, take the union of their aliases, and return
 * how many entries they created. The list owns its entries: Clear disposes each one, and Assign
 * rebuilds the list from clones. Dispose sets Items to null, so any later member that reads Items
 * throws.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CyviNix.ProviderDbUtils;

namespace CyviNix.SyveVio
{
    public class StatsObjects : IDisposable, IEnumerable<StatsObject>
    {
        #region Private fields
    	
		private BaseSQLContext sqlContext;
		/// <summary>
		/// Set to null by Dispose.
		/// </summary>
		public List<StatsObject> Items;

		#endregion

		#region Public properties

        public BaseSQLContext SQLContext
        {
        	get { return sqlContext; }
        }

        public int Count
        {
        	get { return Items.Count; }
        }

        public StatsObject this[int index]
        {
        	get { return Items[index]; }
		}

        #endregion

        public StatsObjects(BaseSQLContext sqlContext)
		{
			this.sqlContext = sqlContext;
    		Items = new List<StatsObject>();
        }
        
        /// <remarks>Clears the list and frees the object.</remarks> 
        public void Dispose()
        {
            Clear();
        	// After this, Count, the indexer, Clear and the add methods throw
        	// NullReferenceException.
        	Items = null;
        }

    	public void Assign(object source)
    	{
			if (source is StatsObjects)
			{
				// Clearing first makes Assign replace the contents rather than merge them.
				Clear();
				for (int i = 0; i < ((StatsObjects)source).Count; i++)
				{
					StatsObject value = ((StatsObjects)source)[i];
					StatsObject table = AddObject(value.MetadataObject, value.Name);
					for (int j = 0; j < value.Aliases.Count; j++)
						table.Aliases.Add(value.Aliases[j].Clone(SQLContext));
    }
			}
    	}

		/// <summary>
		/// Searches for a table by its metadata model object and name. 
		/// </summary>
		/// <param name="metadataObject">Metadata table or view object.</param>
		/// <param name="name">Table name.</param>
		/// <returns>Table with the given name and metadata object or <b>null</b>.</returns>
		private StatsObject FindObject(MetadataObject metadataObject, SQLQualifiedName name)
		{
			// When a metadata object is given, only reference identity counts and the name is
			// ignored.
			if (metadataObject != null)
			{
				for (int i = 0; i < Count; i++)
				{
					StatsObject table = Items[i];
					if (table.MetadataObject == metadataObject)
						return table;
				}
			}
			else
			{
				for (int i = 0; i < Count; i++)
				{
					StatsObject table = Items[i];
					// A name-only lookup matches only entries that also have no metadata, using
					// the context's rules for comparing names.
					if (table.MetadataObject == null && sqlContext.IsQualifiedNamesEqual(table.Name, name))
						return table;
				}
			}

			return null;
		}

        /// <summary>
        /// Adds a table to the table list.
        /// </summary>
		/// <param name="metadataObject">Metadata table or view object.</param>
        /// <param name="name">Table name.</param>
        /// <returns>The added table.</returns>
		public StatsObject AddObject(MetadataObject metadataObject, SQLQualifiedName name)
		{
			StatsObject table = new StatsObject(SQLContext, metadataObject, name);
			Items.Add(table);
			return table;
        }

		/// <summary>
		/// Returns 1 when a new entry is created and 0 when a match exists. In both cases a
		/// non-empty alias is added if FindByIdToken does not already find it.
		/// </summary>
		public int AddObjectIfNotExists(MetadataObject metadataObject, SQLQualifiedName name, SQLAliasObjectAlias alias)
		{
        	StatsObject statsObject = FindObject(metadataObject, name);
			if (statsObject == null)
			{
				statsObject = AddObject(metadataObject, name);
				var result = 1;
				if (alias != null && alias.Alias != null)
				{
                    if (!alias.Alias.IsEmpty() && statsObject.Aliases.FindByIdToken(alias.Alias) == -1)
                        statsObject.Aliases.Add(alias.Alias.Clone(SQLContext));
                }

				return result;
			}
			else
			{
				if (alias != null && alias.Alias != null)
				{
					if (!alias.Alias.IsEmpty() && statsObject.Aliases.FindByIdToken(alias.Alias) == -1)
						statsObject.Aliases.Add(alias.Alias.Clone(SQLContext));
				}

				return 0;
			}
        }

        /// <summary>
        /// Add new tables to the list.
        /// </summary>
        /// <param name="statsObjects">Tables to add.</param>
        /// <returns>The number of tables added.</returns>
        public int AddObjects(StatsObjects statsObjects)
        {
            if (statsObjects != null)
            {
            	int result = 0;
                // For example, if the source holds two objects and one is already present, result
                // is 1 and the aliases of both are merged in.
                for (int i = 0; i < statsObjects.Count; i++)
                {
                    StatsObject source = statsObjects[i];
                    StatsObject dest = FindObject(source.MetadataObject, source.Name);
                    if (dest == null)
                    {
                        dest = AddObject(source.MetadataObject, source.Name);
                    	result++;
                    }

                	// Aliases are merged into both new and existing entries, and duplicates are
                	// skipped.
                	for (int j = 0; j < source.Aliases.Count; j++)
						if (dest.Aliases.FindByIdToken(source.Aliases[j]) == -1)
                            dest.Aliases.Add(source.Aliases[j].Clone(SQLContext));
                }

                return result;
                }

            return 0;
        }

		/// <summary>
		/// Clears the list.
		/// </summary>
		public void Clear()
		{
			// Each entry is disposed before it is removed.
			for (int i = 0; i < Count; i++)
			{
				StatsObject value = this[i];
				value.Dispose();
            }

			Items.Clear();
        }

		#region IEnumerable<StatsObject> Members

		public IEnumerator<StatsObject> GetEnumerator()
		{
			return Items.GetEnumerator();
        }

		IEnumerator IEnumerable.GetEnumerator()
        {
			return GetEnumerator();
        }

		#endregion
	}
}
