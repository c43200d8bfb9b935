/*
 * Holds the settings that decide which metadata items are loaded, and turns them into one combined
 * MetadataFilter used both for filtering items in memory and for generating SQL filters. Each
 * property setter acts only when the value changes and then calls NotifyUpdated, and DoUpdated
 * marks the combined filter stale. The combined filter is rebuilt on its first use after a change:
 * the explicit MetadataFilter is copied, then items derived from the include and exclude simple
 * filters are appended. Filter applies that combined filter and then removes system objects and
 * non-default databases as the flags require.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace CyviNix.SyveVio
{
	/// <summary>
  /// MetadataLoadingOptions class encapsulates settings of Query Builder metadata loading.
  /// </summary>
  public class MetadataLoadingOptions : UpdatablePersistent
  {
    /// <summary>
    /// Explicit filter. Its contents are replaced through Assign rather than by swapping the
    /// reference, so the Updated subscription made in the constructor stays attached.
    /// </summary>
    private MetadataFilter fMetadataFilter;
    private MetadataSimpleFilter fIncludeFilter;
    private MetadataSimpleFilter fExcludeFilter;
    private bool fLoadSystemObjects;
    /// <summary>
    /// Dirty flag. True means fLocalMetadataFilter no longer matches the settings and must be
    /// rebuilt before its next use. It starts true, so the first read builds the filter.
    /// </summary>
    private bool fSourceUpdated;
    /// <summary>
    /// Combined filter built by ParseMetadataFilter. It is null until the first build and the same
    /// instance is reused afterwards.
    /// </summary>
    private MetadataFilter fLocalMetadataFilter;
    private bool fLoadDefaultDatabaseOnly;
    private bool fDisableAutomaticMetadataLoading;
    private bool fAllowRecursiveVirtualObjects;
    /// <summary>
    /// Set to true at its declaration; the constructor does not touch it.
    /// </summary>
    private bool _IgnoreNumericPrecisionForNonNumericTypes = true;

    #region Public Properties
    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public MetadataFilter MetadataFilter
    {
      get { return fMetadataFilter; }
      set
      {
        // This is a reference comparison. Assigning the same instance does nothing, while any
        // other instance has its contents copied into the filter this object already owns.
        if (fMetadataFilter != value)
        {
          fMetadataFilter.Assign(value);
          NotifyUpdated();
        }
      }
    }

    /// <summary>
    /// Allows to control objects loading through the <see cref="MetadataSimpleFilter"/> object.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public MetadataSimpleFilter IncludeFilter
    {
      get { return fIncludeFilter; }
      set
      {
        // Copies the contents into the existing filter, which was created with this object as its
        // parent, instead of replacing that instance.
        if (fIncludeFilter != value)
        {
          fIncludeFilter.Assign(value);
          NotifyUpdated();
        }
      }
    }

    /// <summary>
    /// Allows to control objects loading through the <see cref="MetadataSimpleFilter"/> object.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public MetadataSimpleFilter ExcludeFilter
    {
      get { return fExcludeFilter; }
      set
      {
        if (fExcludeFilter != value)
        {
          fExcludeFilter.Assign(value);
          NotifyUpdated();
        }
      }
    }

    /// <summary>
    /// Indicates whether QueryBuilder should load system objects.
    /// </summary>
    [DefaultValue(false)]
    public bool LoadSystemObjects
    {
      get { return fLoadSystemObjects; }
      set
      {
        if(value!=fLoadSystemObjects)
        {
          fLoadSystemObjects = value;
          NotifyUpdated();
        }
      }
    }

    /// <summary>
    /// Indicates whether QueryBuilder should load only default databases objects.
    /// </summary>
    [DefaultValue(true)]
    public bool LoadDefaultDatabaseOnly
    {
      get { return fLoadDefaultDatabaseOnly; }
      set
      {
        if(value!=fLoadDefaultDatabaseOnly)
        {
          fLoadDefaultDatabaseOnly = value;
          NotifyUpdated();
        }
      }
    }

    /// <summary>
    /// Indicates whether QueryBuilder should load any metadata objects automatically as that object
    /// is expended in the UI.
    /// </summary>
    public bool DisableAutomaticMetadataLoading
    {
      get { return fDisableAutomaticMetadataLoading; }
      set
      {
        if(value!=fDisableAutomaticMetadataLoading)
        {
          fDisableAutomaticMetadataLoading = value;
          NotifyUpdated();
        }
      }
    }

    /// <summary>
    /// Indicates whether or not to include precision for Non-NUMERIC types.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
    public bool IgnoreNumericPrecisionForNonNumericTypes
    {
      get { return _IgnoreNumericPrecisionForNonNumericTypes; }
      set
      {
        // Returns early so an unchanged value raises no notification. The change and its
        // notification both run inside an UpdateRegion on this object.
        if (value==_IgnoreNumericPrecisionForNonNumericTypes) return;
        using (new UpdateRegion(this))
        {
          _IgnoreNumericPrecisionForNonNumericTypes = value;
          NotifyUpdated();
        }
      }
    }

    /// <summary>
    /// WARNING: This can cause StackOverflow errors. To reduce the possibility of such errors, don't have
	  /// fields reference each other in a recursive loop (cyclic reference chain).
    /// </summary>
    public bool AllowRecursiveVirtualObjects
    {
      get { return fAllowRecursiveVirtualObjects; }
      set
      {
        if (value==fAllowRecursiveVirtualObjects) return;
        using (new UpdateRegion(this))
        {
          fAllowRecursiveVirtualObjects = value;
          NotifyUpdated();
        }
      }
    }
    #endregion

    /// <summary>
    /// The include filter's types are set to Objects, the value ParseMetadataFilter treats as the
    /// default, so a new instance adds nothing beyond the explicit MetadataFilter. fSourceUpdated
    /// is set to true so the first read builds the combined filter.
    /// </summary>
    public MetadataLoadingOptions(UpdatablePersistent parent)
      : base(parent)
    {
      fLoadSystemObjects = false;
      fMetadataFilter = new MetadataFilter();
      fMetadataFilter.Updated += MetadataFilterUpdated;
      fIncludeFilter = new MetadataSimpleFilter(this);
      fIncludeFilter.Types = MetadataType.Objects;
      fExcludeFilter = new MetadataSimpleFilter(this);
      fLocalMetadataFilter = null;
      fSourceUpdated = true;
      fLoadDefaultDatabaseOnly = true;
    }

    public override void Dispose()
    {
      // Detaches the handler added in the constructor, so the inner filter's event no longer holds
      // a reference to this object.
      fMetadataFilter.Updated -= MetadataFilterUpdated;
    }

    public override void Assign(object source)
    {
      // A source of any other type is passed to the base Assign. A MetadataLoadingOptions source
      // is copied property by property through the setters inside one UpdateRegion, so each
      // changed setting raises its own notification.
      MetadataLoadingOptions so = source as MetadataLoadingOptions;
      if(so==null)
        base.Assign(source);
      else
      {
        using (new UpdateRegion(this))
        {
          MetadataFilter = so.MetadataFilter;
          IncludeFilter = so.IncludeFilter;
          ExcludeFilter = so.ExcludeFilter;
          LoadSystemObjects = so.LoadSystemObjects;
          LoadDefaultDatabaseOnly = so.LoadDefaultDatabaseOnly;
          DisableAutomaticMetadataLoading = so.DisableAutomaticMetadataLoading;
          IgnoreNumericPrecisionForNonNumericTypes = so.IgnoreNumericPrecisionForNonNumericTypes;
          AllowRecursiveVirtualObjects = so.AllowRecursiveVirtualObjects;
        }
      }
    }

    /// <summary>
    /// Runs the base update handling first and then marks the combined filter stale, so the next
    /// LocalMetadataFilter read rebuilds it from the current settings.
    /// </summary>
    protected override void DoUpdated()
    {
      base.DoUpdated();
      fSourceUpdated = true;
    }

    /// <summary>
    /// Transforms given <see cref="MetadataSimpleFilter"/> object into the
    /// correct set of <see cref="MetadataFilter"/> sub-objects.
    /// </summary>
    private static void ParseFilter(MetadataFilter outFilter, MetadataSimpleFilter filter, bool include)
    {
      // Builds the items in stages: one item per schema, then one item per object and schema pair,
      // then object types, then the exclude flag. The result is appended to outFilter without
      // clearing what it already holds.
      MetadataFilter firstLevel = new MetadataFilter();

      var schemasCount = filter.Schemas.Count;
      if (schemasCount > 0)
      {
        using (new UpdateRegion(firstLevel))
          for (int i = 0; i < filter.Schemas.Count; i++)
          {
            MetadataFilterItem item = firstLevel.Add();
            item.Schema = filter.Schemas[i];
          }
      }
      else
      {
        // If no schemas are specified, then we add an empty filter item.
        firstLevel.Add();
      }

      MetadataFilter secondLevel = new MetadataFilter();
      // Forms the cross product of objects and first-level items. For example, Schemas {dbo,
      // sales} and Objects {A, B, C} give 3 × 2 = 6 items, each copying a schema item and setting
      // its Object. With no schemas, the single empty item still yields one item per object. With
      // no objects, the first level is copied unchanged.
      if (filter.Objects.Count > 0)
      {
        using (new UpdateRegion(secondLevel))
        {
          for (int i = 0; i < filter.Objects.Count; i++)
            for (int j = 0; j < firstLevel.Count; j++)
            {
              MetadataFilterItem newItem = secondLevel.Add();
              newItem.Assign(firstLevel[j]);
              newItem.Object = filter.Objects[i];
            }
        }
      }
      else
        secondLevel.Assign(firstLevel);

      MetadataFilter outFilter2 = new MetadataFilter();

      // For an exclude filter the type set is inverted and masked before the All check, so the
      // check sees the complement of the requested types.
      MetadataType types = filter.Types;
      // We exclude MetadataType.Root to avoid overlapping of "positive" and "negative" filter items.
      if (!include)
        types = (MetadataType)((~((int)types)) & 0x7FFE);
      // Object types are written to the items only when the computed set is not All. Otherwise the
      // items are copied with their type settings untouched.
      if (types!=MetadataType.All)
      {
        using (new UpdateRegion(outFilter2))
        {
          outFilter2.Assign(secondLevel);
          for (int i = 0; i < outFilter2.Count; i++)
            outFilter2[i].ObjectTypes = filter.Types;
        }
      }
      else
        outFilter2.Assign(secondLevel);

      // For an exclude filter each item's Exclude flag is toggled, which turns the derived items
      // into exclusion items.
      if (!include)
      {
        for (int i = 0; i < outFilter2.Count; i++)
        {
          MetadataFilterItem item = outFilter2[i];
          item.Exclude = !item.Exclude;
        }
      }

      // Appends copies of the derived items and keeps whatever outFilter already held.
      // ParseMetadataFilter relies on this to add the include and exclude items after the copied
      // MetadataFilter.
      using (new UpdateRegion(outFilter))
      {
        for (int i = 0; i < outFilter2.Count; i++)
          outFilter.Add().Assign(outFilter2[i]);
      }
    }

    void ParseMetadataFilter()
    {
      // Created once and then refilled by Assign on each rebuild, so every read returns the same
      // instance.
      if (fLocalMetadataFilter == null)
      {
        fLocalMetadataFilter = new MetadataFilter();
      }
      fLocalMetadataFilter.Assign(MetadataFilter);

      // The include filter is parsed only when it names schemas or objects, or when its types
      // differ from the constructor default Objects. The exclude filter is parsed only when it
      // names schemas or objects, or when its types are nonzero. IsEmpty ignores Types, which is
      // why each test has a second condition.
      if (!fIncludeFilter.IsEmpty() || fIncludeFilter.Types!=MetadataType.Objects)
        ParseFilter(fLocalMetadataFilter, fIncludeFilter, true);
      if (!fExcludeFilter.IsEmpty() || fExcludeFilter.Types!=0)
        ParseFilter(fLocalMetadataFilter, fExcludeFilter, false);

      // Cleared last, so an exception during parsing leaves the flag set and the next read retries
      // the build.
      fSourceUpdated = false;
    }

    /// <summary>
    /// Filter and every SQL generator read through this property, so they all see a filter rebuilt
    /// after the latest change.
    /// </summary>
    private MetadataFilter LocalMetadataFilter
    {
      get
      {
        if (fSourceUpdated)
          ParseMetadataFilter();
        return fLocalMetadataFilter;
      }
    }

    /// <summary>
    /// Passes changes made inside the explicit MetadataFilter on as this object's own update
    /// notification.
    /// </summary>
    private void MetadataFilterUpdated(object sender, EventArgs e)
    {
      NotifyUpdated();
    }

    /// <summary>
    /// Filters out specified metadata items.
    /// </summary>
    /// <returns>Filtered metadata items.</returns>
    public IList<MetadataItem> Filter(MetadataList items)
    {
      // The removal steps run in order on the list returned by the combined filter. Each loop
      // walks backward, so RemoveAt does not shift items that have not been visited yet.
      IList<MetadataItem> result = LocalMetadataFilter.Filter(items);

      if (!LoadSystemObjects)
        for (int i = result.Count - 1; i >= 0; i--)
          if (result[i].System)
            result.RemoveAt(i);

      // Applies only to the children of the Root item. First, non-default items whose Type comes
      // before Database are dropped. Then, if any remaining default item has a Type at or before
      // Database, non-default Database items are dropped too. For example, D1 (default) and D2
      // leave only D1; if neither is default and no other default item remains, both stay.
      if(LoadDefaultDatabaseOnly && items.Parent != null && items.Parent.Type == MetadataType.Root)
      {
        for (int i = result.Count - 1; i >= 0; i--)
        {
          MetadataItem item = result[i];
          if (item.Type < MetadataType.Database && !item.Default)
            result.RemoveAt(i);
        }

        var defaults = new List<MetadataItem>();
        foreach (MetadataItem item in result)
          if (item.Default && item.Type <= MetadataType.Database)
            defaults.Add(item);

        if (defaults.Count > 0)
        {
          for (int i = result.Count - 1; i >= 0; i--)
          {
            MetadataItem databaseItem = result[i];
            if (databaseItem.Type == MetadataType.Database && !databaseItem.Default)
              result.RemoveAt(i);
          }
        }
      }

      return result;
    }

    #region Filter SQL Generation
    
    /// <summary>
    /// Each generator delegates to the combined filter, which is rebuilt first if a setting changed
    /// since the last build.
    /// </summary>
    public string GenerateFilterSQLForServers(BaseSQLContext sqlContext, MetadataList servers, string fieldName)
    {
      return LocalMetadataFilter.GenerateFilterSQLForServers(sqlContext, servers, fieldName);
    }

    public string GenerateFilterSQLForDatabases(BaseSQLContext sqlContext, MetadataList databases, string fieldName)
    {
      return LocalMetadataFilter.GenerateFilterSQLForDatabases(sqlContext, databases, fieldName);
    }

    public string GenerateFilterSQLForSchemas(BaseSQLContext sqlContext, MetadataList schemas, string fieldName)
    {
      return LocalMetadataFilter.GenerateFilterSQLForSchemas(sqlContext, schemas, fieldName);
    }

    public string GenerateFilterSQLForPackages(BaseSQLContext sqlContext, MetadataList packages, string fieldName)
    {
      return LocalMetadataFilter.GenerateFilterSQLForPackages(sqlContext, packages, fieldName);
    }

    public string GenerateFilterSQLForObjects(BaseSQLContext sqlContext, MetadataList objects, MetadataType type, string fieldName)
    {
      return LocalMetadataFilter.GenerateFilterSQLForObjects(sqlContext, objects, type, fieldName);
    }

    public string GenerateFilterSQLForFields(BaseSQLContext sqlContext, MetadataList fields, string fieldName)
    {
      return LocalMetadataFilter.GenerateFilterSQLForFields(sqlContext, fields, fieldName);
    }

    #endregion
  }
}
