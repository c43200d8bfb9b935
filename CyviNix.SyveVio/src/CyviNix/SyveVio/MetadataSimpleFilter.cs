/*
 * Describes a simple include or exclude rule as a list of schema names, a list of object names and
 * a set of metadata types. Changes to either list arrive through its Changed event, and like a
 * change to Types, they are reported with NotifyUpdated.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Drawing.Design;

namespace CyviNix.SyveVio
{
	/// <summary>
  /// MetadataSimpleFilter class provides easy to use filtering subset of MetadataFilter.
  /// </summary>
  public class MetadataSimpleFilter: UpdatablePersistent
  {
    /// <summary>
    /// Readonly because the setters copy contents into these instances. This keeps the Changed
    /// subscriptions made in the constructor attached.
    /// </summary>
    readonly StringList fSchemas;
    readonly StringList fObjects;
    MetadataType fTypes;

    /// <summary>
    /// Collection of schemas to include or exclude.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [Editor("System.Windows.Forms.Design.StringCollectionEditor, System.Design", typeof(UITypeEditor))]
    public StringList Schemas
    {
      get { return fSchemas; }
      set
      {
        // Copies only when a different instance is given. No NotifyUpdated call is made here, so
        // any notification comes through the list's Changed event.
        if (fSchemas != value)
          fSchemas.Assign(value);
      }
    }

    /// <summary>
    /// Collection of objects to include or exclude.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [Editor("System.Windows.Forms.Design.StringCollectionEditor, System.Design", typeof(UITypeEditor))]
    public StringList Objects
    {
      get { return fObjects; }
      set
      {
        if (fObjects != value)
          fObjects.Assign(value);
      }
    }

    /// <summary>
    /// Specifies types of objects to include or exclude.
    /// </summary>
    [DefaultValue((MetadataType)0), TypeConverter(typeof(FlagsEnumConverter))]
    public MetadataType Types
    {
      get { return fTypes; }
      set
      {
        if (fTypes == value)
          return;
        fTypes = value;
        NotifyUpdated();
      }
    }

    public MetadataSimpleFilter(UpdatablePersistent parent)
      : base(parent)
    {
      fSchemas = new StringList();
      fSchemas.Changed += SchemasChanged;
      fObjects = new StringList();
      fObjects.Changed += ObjectsChanged;
    }

    public override void Dispose()
    {
      fSchemas.Changed -= SchemasChanged;
      fObjects.Changed -= ObjectsChanged;
    }

    private void SchemasChanged(object sender, EventArgs e)
    {
      NotifyUpdated();
    }

    private void ObjectsChanged(object sender, EventArgs e)
    {
      NotifyUpdated();
    }

    public override void Assign(object source)
    {
      // Only another MetadataSimpleFilter is copied. Any other source, including null, leaves this
      // filter unchanged.
      MetadataSimpleFilter o = source as MetadataSimpleFilter;
      if(o!=null)
      {
        using (new UpdateRegion(this))
        {
          Schemas = o.Schemas;
          Objects = o.Objects;
          Types = o.Types;
        }
      }
    }

    /// <summary>
    /// Determines whether this filter is empty.
    /// </summary>
    public bool IsEmpty()
    {
      // Types is not considered, so a filter with no names but a non-default type set still counts
      // as empty.
      return fSchemas.Count == 0 && fObjects.Count == 0;
    }
  }

}
