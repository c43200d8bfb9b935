/*
 * Holds three metadata helpers: a filter list that turns include and exclude masks into a SQL
 * WHERE fragment or tests a single object directly, a bucketed hash that indexes metadata objects
 * by name and by alternate name, and a registry of metadata provider types. The filter and the
 * hash share no state, and each works on metadata objects and identifiers supplied by the caller.
 * The hash stores in each indexed object the bucket it was put in, so removal and rehashing go
 * through that stored link instead of recomputing the hash. The provider list only collects Type
 * objects and looks them up by short class name.
 */
namespace CyviNix.SyveVio
{
    using System;
    using System.Collections.Generic;
    using System.Text;

    #region Meta Filter
    /// <summary>
    /// Ordered list of filter items; include items are combined with OR and exclude items with AND,
    /// both in SQL generation and in FilterMetadataObject.
    /// </summary>
    public class MetadataFilter
        : List<MetadataFilterItem>
    {
        /// <summary>
        /// Creates a default item, appends it and returns it so the caller can set its masks in
        /// place.
        /// </summary>
        public MetadataFilterItem Add()
        {
            MetadataFilterItem item = new MetadataFilterItem();
            Add(item);
            return item;
        }

        /// <summary>
        /// Like Add, but places the new item at the given position; List.Insert throws if index is
        /// outside 0..Count.
        /// </summary>
        public MetadataFilterItem Insert(int index)
        {
            MetadataFilterItem item = new MetadataFilterItem();
            Insert(index, item);
            return item;
        }

        #region ConvertFilterString
        /// <summary>
        /// Translates a user mask into LIKE syntax: the many-chars and single-char filter
        /// characters become the given wildcards, and text inside [...] or "..." is copied
        /// literally, so filter characters inside it are not translated. For example [ab]c gives
        /// abc, and "x"y gives xy. An unclosed bracket or quote copies everything to the end of the
        /// mask.
        /// </summary>
        private string ConvertFilterString(string wildcard, string charWildCard, string filter)
        {
            StringBuilder result = new StringBuilder();
            for (int i = 0; i < filter.Length; i++)
            {
                switch(filter[i])
                {
                    case Helpers.chrFilterManyChars:
                        result.Append(wildcard);
                        break;
                    case Helpers.chrFilterSingleChar:
                        result.Append(charWildCard);
                        break;
                    // Skips the opening bracket and copies up to the closing one; the outer for
                    // loop's i++ then steps past the ']'.
                    case '[':
                        i++;
                        while (i < filter.Length)
                        {
                            if (filter[i] == ']')
                                break;
                            result.Append(filter[i]);
                            i++;
                        };
                        break;
                    // Same literal copy as for brackets, ended by the next double quote.
                    case '\"':
                        i++;
                        while (i < filter.Length)
                        {
                            if (filter[i] == '\"')
                                break;
                            result.Append(filter[i]);
                            i++;
                        };
                        break;
                    default:
                        result.Append(filter[i]);
                        break;
                }
            }

            // Single quotes are doubled because the result is placed inside a quoted SQL literal,
            // so O'Brien becomes O''Brien.
            return result.ToString().Replace("'", "''");
        }
        #endregion

        /// <summary>
        /// Builds a WHERE fragment for the object kinds in forObjects from the mask items: each
        /// include item yields a schema LIKE and/or object LIKE, joined by AND within the item, and
        /// the include items are joined by OR. Exclude items use NOT LIKE and are joined by AND.
        /// Returns an empty string when no item gives a condition, so the caller should add no
        /// WHERE clause then.
        /// </summary>
        public string CreatePrefilterCondition(BaseSQLContext sqlContext, string schemaFieldName, string objectFieldName,
            MetadataFilterApplyFor forObjects, string stringWildCard, string charWildCard)
        {
            string includeCondition = "";
            string excludeCondition = "";

            // Case-insensitive masks wrap both the field and the literal in this function; if the
            // provider returns UPPER, a schema mask dbo on field S gives (UPPER(S) LIKE
            // UPPER('dbo')).
            string upper = sqlContext.SyntaxProvider.GetUpperCaseFunctionName();
            MetadataFilterItem metadataFilterItem;
            for (int i = 0; i < this.Count; i++)
            {
                metadataFilterItem = this[i];
                // An item is used only when its ApplyFor flags contain every flag in forObjects,
                // not just one of them.
                if (((metadataFilterItem.ApplyFor & forObjects) == forObjects) && (!metadataFilterItem.Exclude))
                {
                    string schemaCondition = "";
                    // An empty mask or a lone many-chars character matches everything, so it adds
                    // no condition instead of a redundant LIKE.
                    if (!String.IsNullOrEmpty(metadataFilterItem.SchemaMask) && (metadataFilterItem.SchemaMask != Helpers.chrFilterManyChars.ToString()))
                    {
                        if (metadataFilterItem.SchemaMaskCaseSensitive)                       
                            schemaCondition = "(" + schemaFieldName + " LIKE '" + ConvertFilterString(stringWildCard, charWildCard, metadataFilterItem.SchemaMask) + "')";
                        else
                            schemaCondition = "(" + upper + "(" + schemaFieldName + ") LIKE " + upper + "('" + ConvertFilterString(stringWildCard, charWildCard, metadataFilterItem.SchemaMask) + "'))";
                    };

                    string objectCondition = "";
                    if (!String.IsNullOrEmpty(metadataFilterItem.ObjectMask) && (metadataFilterItem.ObjectMask != Helpers.chrFilterManyChars.ToString()))
                    {
                        if (metadataFilterItem.ObjectMaskCaseSensitive)
                            objectCondition = "(" + objectFieldName + " LIKE '" + ConvertFilterString(stringWildCard, charWildCard, metadataFilterItem.ObjectMask) + "')";
                        else
                            objectCondition = "(" + upper + "(" + objectFieldName + ") LIKE " + upper + "('" + ConvertFilterString(stringWildCard, charWildCard, metadataFilterItem.ObjectMask) + "'))";
                    };

                    // An item with both masks gives (schema AND object); an item with one gives
                    // just that one, and an item with neither is dropped.
                    string addCondition;
                    if ((schemaCondition != "") && (objectCondition != ""))
                        addCondition = "(" + schemaCondition + " AND " + objectCondition + ")";
                    else
                        if (schemaCondition != "")
                            addCondition = schemaCondition;
                        else
                            if (objectCondition != "")
                                addCondition = objectCondition;
                            else
                                addCondition = "";

                    // Includes are alternatives, so any single include item is enough to admit a
                    // row.
                    if (addCondition != "")
                    {
                        if (includeCondition != "")
                            includeCondition += " OR ";
                        includeCondition += addCondition;
                    }
                };
            }

            // Second pass over the same items, taking only exclude items with the same ApplyFor
            // rule.
            for (int i = 0; i < this.Count; i++)
            {
                metadataFilterItem = this[i];
                if (((metadataFilterItem.ApplyFor & forObjects) == forObjects) && (metadataFilterItem.Exclude))
                {
                    string schemaCondition = "";
                    if (!String.IsNullOrEmpty(metadataFilterItem.SchemaMask) && (metadataFilterItem.SchemaMask != Helpers.chrFilterManyChars.ToString()))
                    {
                        if (metadataFilterItem.SchemaMaskCaseSensitive)           
                            schemaCondition = "(" + schemaFieldName + " NOT LIKE '" + ConvertFilterString(stringWildCard, charWildCard, metadataFilterItem.SchemaMask) + "')";
                        else
                            schemaCondition = "(" + upper + "(" + schemaFieldName + ") NOT LIKE " + upper + "('" + ConvertFilterString(stringWildCard, charWildCard, metadataFilterItem.SchemaMask) + "'))";
                    };

                    string objectCondition = "";
                    if (!String.IsNullOrEmpty(metadataFilterItem.ObjectMask) && (metadataFilterItem.ObjectMask != Helpers.chrFilterManyChars.ToString()))
                    {
                        if (metadataFilterItem.ObjectMaskCaseSensitive)
                            objectCondition = "(" + objectFieldName + " NOT LIKE '" + ConvertFilterString(stringWildCard, charWildCard, metadataFilterItem.ObjectMask) + "')";
                        else
                            objectCondition = "(" + upper + "(" + objectFieldName + ") NOT LIKE " + upper + "('" + ConvertFilterString(stringWildCard, charWildCard, metadataFilterItem.ObjectMask) + "'))";
                    };

                    string addCondition;
                    if ((schemaCondition != "") && (objectCondition != ""))
                        addCondition = "(" + schemaCondition + " AND " + objectCondition + ")";
                    else
                        if (schemaCondition != "")
                            addCondition = schemaCondition;
                        else
                            if (objectCondition != "")
                                addCondition = objectCondition;
                            else
                                addCondition = "";

                    // Exclusions must all hold, so their NOT LIKE conditions are joined with AND.
                    if (addCondition != "")
                    {
                        if (excludeCondition != "")
                            excludeCondition += " AND ";
                        excludeCondition += addCondition;
                    }
                };
            }

            // Whichever side is non-empty is returned alone; only when both exist are they joined
            // into one parenthesised AND.
            string result;
            if ((includeCondition != "") && (excludeCondition != ""))
                result = "(" + includeCondition + " AND " + excludeCondition + ")";
            else
                if (includeCondition != "")
                    result = includeCondition;
                else
                    if (excludeCondition != "")
                        result = excludeCondition;
                    else
                        result = "";
            
            return result;
        }

        /// <summary>
        /// Tests one object in memory with the same rules as the SQL fragment. An empty filter
        /// accepts everything. If include items apply to the object's kind and none matches, it is
        /// rejected; if an applying exclude item matches, it is rejected. For example, an include
        /// item with schema mask dbo and an exclude item with object mask Log and no schema mask
        /// reject table dbo.Log, because the empty schema mask matches and Log matches.
        /// </summary>
        public bool FilterMetadataObject(MetadataObject obj)
        {
            bool result = true;
            if (Count > 0)
            {
                MetadataTable metadataTable = obj as MetadataTable;
                MetadataFilterApplyFor applyFor = MetadataFilterApplyFor.Tables;
                // Tables are tested first through the cast; views, procedures and synonyms each
                // map to their own flag, and any other object kind is never filtered and always
                // passes.
                if (metadataTable == null)
                {
                    if (obj is MetadataView)
                        applyFor = MetadataFilterApplyFor.Views;
                    else if (obj is MetadataProcedure)
                        applyFor = MetadataFilterApplyFor.Procedures;
                    else if (obj is MetadataSynonym)
                        applyFor = MetadataFilterApplyFor.Synonyms;
                    else
                        return true;
                }

                bool include = false;
                bool match = false;
                for (int i = 0; i < Count; i++)
                {
                    MetadataFilterItem metadataFilterItem = this[i];

                    // match records that at least one include item applies, so a kind with no
                    // include items is not rejected by the include pass.
                    if ((!metadataFilterItem.Exclude) && ((metadataFilterItem.ApplyFor & applyFor) == applyFor))
                    {
                        match = true;

                        String filterItem = metadataFilterItem.SchemaMask;
                        // The schema mask is tested first with Helpers.inwildcardi against the
                        // schema token; the object mask is checked only when the schema already
                        // matches.
                        include = String.IsNullOrEmpty(filterItem) || (filterItem == Helpers.chrFilterManyChars.ToString());
                        if (!include)
                            include = Helpers.inwildcardi(filterItem, obj.Schema.Token, metadataFilterItem.SchemaMaskCaseSensitive);

                        if (include)
                        {
                            filterItem = metadataFilterItem.ObjectMask;
                            include = String.IsNullOrEmpty(filterItem) || (filterItem == Helpers.chrFilterManyChars.ToString());
                            if (!include)
                                include = Helpers.inwildcardi(filterItem, obj.Name.Token, metadataFilterItem.ObjectMaskCaseSensitive);
                        }

                        // The first include item matching both masks ends the search, leaving
                        // include true.
                        if (include)
                            break;
                    };
                };

                // Applying include items exist but none matched, so the object is outside every
                // include.
                if (match && !include)
                    return false;

                // check exclusions
                bool exclude = false;
                match = false;
                for (int i = 0; i < Count; i++)
                {
                    MetadataFilterItem metadataFilterItem = this[i];

                    // Mirror of the include loop: exclude becomes true only if some applying
                    // exclude item matches both masks.
                    if (metadataFilterItem.Exclude && ((metadataFilterItem.ApplyFor & applyFor) == applyFor))
                    {
                        match = true;

                        string filterItem = metadataFilterItem.SchemaMask;
                        exclude = String.IsNullOrEmpty(filterItem) || (filterItem == Helpers.chrFilterManyChars.ToString());
                        if (!exclude)
                            exclude = Helpers.inwildcardi(filterItem, obj.Schema.Token, metadataFilterItem.SchemaMaskCaseSensitive);

                        if (exclude)
                        {
                            filterItem = metadataFilterItem.ObjectMask;
                            exclude = String.IsNullOrEmpty(filterItem) || (filterItem == Helpers.chrFilterManyChars.ToString());
                            if (!exclude)
                                exclude = Helpers.inwildcardi(filterItem, obj.Name.Token, metadataFilterItem.ObjectMaskCaseSensitive);
                        }

                        if (exclude)
                            break;
                    };
                };

                // Passes when no exclude item applies or none matched.
                result = (!match) || (!exclude);
            };

            return result;
        }
    }
    #endregion

    #region MetadataObjectHash classes
    #region MetadataObjectHash
    /// <summary>
    /// Spreads metadata objects over a fixed number of buckets picked by a hash of the upper-cased
    /// name, so lookups scan one bucket and leave exact matching to the object's own name
    /// comparison. One instance can index by full name and by alternate name, and each object
    /// records the bucket it was put in.
    /// </summary>
    public class MetadataObjectHash : IDisposable
    {
        uint FBucketsCount;
        List<MetadataObjectHashBucket> FBuckets;

        /// <summary>
        /// The bucket list is sized to the bucket count once here; FindBucket indexes it directly
        /// and creates buckets only on first use. A count of zero makes the modulo in FindBucket
        /// throw DivideByZeroException.
        /// </summary>
        public MetadataObjectHash(uint buckets)
        {
            FBucketsCount = buckets;
            FBuckets = new List<MetadataObjectHashBucket>();
            Helpers.EnsureCapacity<MetadataObjectHashBucket>(FBuckets, (int)FBucketsCount, false);
        }

        #region IDisposable Members
        /// <summary>
        /// Disposes every created bucket and drops the list, so the instance cannot be used
        /// afterwards.
        /// </summary>
        public void Dispose()
        {
            foreach (MetadataObjectHashBucket bucket in FBuckets)
                if (bucket != null)
                    bucket.Dispose();
            FBuckets.Clear();
            FBuckets = null;
        }
        #endregion

        /// <summary>
        /// Folds the characters of the upper-cased name into a 32-bit value by rotating left two
        /// bits and XORing each character code. Names differing only in case therefore share a
        /// bucket, and case sensitivity is decided later by the comparison methods.
        /// </summary>
        uint CalcHash(string name)
        { 
            uint h;
            var id = name.ToUpper();
            
            h = 0;
            for (int i = 1; i < id.Length; ++i)
                h = ((h << 2) | (h >> 30)) ^ id[i];

            return h;
        }

        /// <summary>
        /// Hashes only the first part of the qualified name; an empty name goes to the last bucket.
        /// </summary>
        uint CalcHash(SQLQualifiedName name)
        {
            if (name.Count != 0)
                return CalcHash(name[0].Token);
            else
                return FBucketsCount - 1;
        }

        /// <summary>
        /// Only name takes part in the hash, so database and schema never change the bucket; an
        /// empty name goes to the last bucket.
        /// </summary>
        uint CalcHash(SQLQualifiedName database, AstTokenIdentifier schema, AstTokenIdentifier name)
        {
            if (!name.IsEmpty())
                return CalcHash(name.Token);
            else
                return FBucketsCount - 1;
        }

        /// <summary>
        /// Maps the hash onto a bucket index with modulo and creates the bucket on first use, so
        /// callers always get a non-null bucket.
        /// </summary>
        MetadataObjectHashBucket FindBucket(uint hash)
        {
            var index = hash % FBucketsCount;
            if (FBuckets[(int)index] == null)
            {
                FBuckets[(int)index] = new MetadataObjectHashBucket(this);
            };

            return FBuckets[(int)index];
        }

        MetadataObjectHashBucket FindBucket(SQLQualifiedName name)
        {
            return FindBucket(CalcHash(name));
        }

        MetadataObjectHashBucket FindBucket(SQLQualifiedName database, AstTokenIdentifier schema, AstTokenIdentifier name)
        {
            return FindBucket(CalcHash(database, schema, name));
        }

        /// <summary>
        /// Alternate names share the buckets used for names, so lookups still confirm each
        /// candidate's alternate name.
        /// </summary>
        MetadataObjectHashBucket FindBucket(string altName)
        {
            return FindBucket(CalcHash(altName.ToUpper()));
        }

        /// <summary>
        /// Scans one bucket for an object of objectClass or a subclass of it whose name, schema and
        /// database compare equal; returns the first such object, or null.
        /// </summary>
        public MetadataObject FindByNameAndClass(AstTokenIdentifier name, AstTokenIdentifier schema, SQLQualifiedName database, Type objectClass)
        {
            MetadataObjectHashBucket bucket = FindBucket(database, schema, name);
            for (int i = 0; i < bucket.Count; i++)
            {
                MetadataObject obj = bucket[i];
                if ((obj.GetType() == objectClass) || (obj.GetType().IsSubclassOf(objectClass)))
                    if (obj.IsNameEqual(name, schema, database))
                        return obj;
            };

            return null;
        }
    
        public MetadataObject FindByName(AstTokenIdentifier name, AstTokenIdentifier schema, SQLQualifiedName database)
        {
            MetadataObjectHashBucket bucket = FindBucket(database, schema, name);
            for (int i = 0; i < bucket.Count; i++)
            {
                MetadataObject obj = bucket[i];
                if (obj.IsNameEqual(name, schema, database))
                    return obj;
            };

            return null;
        }

        public MetadataObject FindByFullNameAndClass(SQLQualifiedName fullName, Type objectClass)
        {
            MetadataObjectHashBucket bucket = FindBucket(fullName);
            for (int i = 0; i < bucket.Count; i++)
            {
                MetadataObject obj = bucket[i];
                if ((obj.GetType() == objectClass) || (obj.GetType().IsSubclassOf(objectClass)))
                    if (obj.IsFullNameEqual(fullName))
                        return obj;
            };

            return null;
        }

        public MetadataObject FindByFullName(SQLQualifiedName fullName)
        {
            MetadataObjectHashBucket bucket = FindBucket(fullName);
            for (int i = 0; i < bucket.Count; i++)
            {
                MetadataObject obj = bucket[i];
                if (obj.IsFullNameEqual(fullName))
                    return obj;
            };

            return null;
        }

        /// <summary>
        /// Upper-cases the name only to pick the bucket; the match itself uses CompareIdentifiers
        /// with the syntax provider's case-sensitivity rule. Objects without an alternate name are
        /// skipped, and a temporary identifier is created and disposed for each candidate.
        /// </summary>
        public MetadataObject FindByAltNameAndClass(BaseSQLContext sqlContext, string altName, Type objectClass)
        {
            MetadataObjectHashBucket bucket = FindBucket(altName);
            // The search identifier is built once and disposed when the loop ends or returns
            // early.
            using (AstTokenIdentifier tempIdentifier = new AstTokenIdentifier(sqlContext, altName, sqlContext.SyntaxProvider.IsIdentifiersCaseSensitive()))
            {
                for (int i = 0; i < bucket.Count; i++)
                {
                    MetadataObject obj = bucket[i];
                    if ((obj.GetType() == objectClass) || (obj.GetType().IsSubclassOf(objectClass)))
                    if (!String.IsNullOrEmpty(obj.AltName))
                        using (AstTokenIdentifier objIdentifier = new AstTokenIdentifier(sqlContext, obj.AltName, sqlContext.SyntaxProvider.IsIdentifiersCaseSensitive()))
                            if (sqlContext.CompareIdentifiers(tempIdentifier, objIdentifier) == 0)
                                return obj;
                };
            };

            return null;
        }

        public MetadataObject FindByAltName(BaseSQLContext sqlContext, string altName)
        {
            MetadataObjectHashBucket bucket = FindBucket(altName);
            using (AstTokenIdentifier tempIdentifier = new AstTokenIdentifier(sqlContext, altName, sqlContext.SyntaxProvider.IsIdentifiersCaseSensitive()))
            {
                for (int i = 0; i < bucket.Count; i++)
                {
                    MetadataObject obj = bucket[i];
                    if (!String.IsNullOrEmpty(obj.AltName))
                        using (AstTokenIdentifier objIdentifier = new AstTokenIdentifier(sqlContext, obj.AltName, sqlContext.SyntaxProvider.IsIdentifiersCaseSensitive()))
                            if (sqlContext.CompareIdentifiers(tempIdentifier, objIdentifier) == 0)
                                return obj;
                };
            };

            return null;
        }

        /// <summary>
        /// Indexes the object under its full name only if its container already holds it; otherwise
        /// the call does nothing. The bucket is stored on the object so RemoveByName can find it
        /// later.
        /// </summary>
        public void AddByName(MetadataObject metadataObject)
        {
            if (metadataObject.MetadataContainer.IndexOf(metadataObject) != -1)
            {
                MetadataObjectHashBucket bucket = FindBucket(metadataObject.FullName);
                bucket.Add(metadataObject);
                metadataObject.FLinkedByNameBucket = bucket;
            }
        }

        /// <summary>
        /// Uses the stored bucket instead of a new hash, so removal still works after the name has
        /// changed; calling it on an object never added is harmless.
        /// </summary>
        public void RemoveByName(MetadataObject metadataObject)
        {
            MetadataObjectHashBucket bucket = metadataObject.FLinkedByNameBucket;
            if (bucket != null)
                bucket.Remove(metadataObject);

            metadataObject.FLinkedByNameBucket = null;
        }

        /// <summary>
        /// Call after a rename: removal must come first, through the old stored bucket, and then
        /// the object is added again under its current name.
        /// </summary>
        public void ReHashByName(MetadataObject metadataObject)
        {
            RemoveByName(metadataObject);
            AddByName(metadataObject);
        }

        /// <summary>
        /// Objects with no alternate name, or not held by their container, are not indexed.
        /// </summary>
        public void AddByAltName(MetadataObject metadataObject)
        {
            if (!String.IsNullOrEmpty(metadataObject.AltName))
            {
                if (metadataObject.MetadataContainer.IndexOf(metadataObject) != -1)
                {
                    MetadataObjectHashBucket bucket = FindBucket(metadataObject.AltName);
                    bucket.Add(metadataObject);
                    metadataObject.FLinkedByAltNameBucket = bucket;
                }
            }
        }

        public void RemoveByAltName(MetadataObject metadataObject)
        {
            MetadataObjectHashBucket bucket = metadataObject.FLinkedByAltNameBucket;
            if (bucket != null)
                bucket.Remove(metadataObject);

            metadataObject.FLinkedByAltNameBucket = null;
        }

        public void ReHashByAltName(MetadataObject metadataObject)
        {
            RemoveByAltName(metadataObject);
            AddByAltName(metadataObject);
        }

        /// <summary>
        /// Empties every created bucket but keeps the bucket objects and the bucket count.
        /// </summary>
        public void Clear()
        {
            for (int i = 0; i < FBuckets.Count; i++)
            {
                MetadataObjectHashBucket bucket = FBuckets[i];
                if (bucket != null)
                    bucket.Clear();
            };
        }
    }
    #endregion
    #endregion

    #region MetadataProviderList
    /// <summary>
    /// Ordered registry of provider types, kept in registration order.
    /// </summary>
    public class MetadataProviderList
    {
        readonly List<Type> FList;

        public int Count
        {
            get
            {
                return GetCount();
            }
        }

        public Type this[int index]
        {
            get
            {
                return FList[index];
            }
        }

        public MetadataProviderList()
        {
            FList = new List<Type>();
        }

        private int GetCount()
        {
            return FList.Count;
        }

        /// <summary>
        /// Null, a type already registered, and any type that is not a strict subclass of
        /// BaseMetadataProvider are ignored; the base class itself fails IsSubclassOf and is
        /// rejected.
        /// </summary>
        public void RegisterMetadataProvider(Type type)
        {
            if (type != null)
            {
                if ((!FList.Contains(type)) &&
                    (type.IsSubclassOf(typeof(BaseMetadataProvider))))
                    FList.Add(type);
            }
        }

        /// <summary>
        /// Compares against the short Type.Name, ignoring case, and returns the first match in
        /// registration order or null.
        /// </summary>
        public Type FindClassByClassName(string className)
        {
            for (int i = 0; i < Count; i++)
                if (String.Compare(className, FList[i].Name, true) == 0)
                    return this[i];

            return null;
        }

        /// <summary>
        /// Non-generic enumerator over the registered types, so foreach yields them as object.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            return FList.GetEnumerator();
        }
    }
    #endregion
}
