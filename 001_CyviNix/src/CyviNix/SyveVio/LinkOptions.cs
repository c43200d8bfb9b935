using System.ComponentModel;
using System.ComponentModel.Design.Serialization;

namespace CyviNix.SyveVio
{
  /// <summary>
  /// Stores the query builder table links options.
  /// </summary>
  /// <threadsafety static="true" instance="false"/>
  /// <preliminary/>
  public class LinkOptions : UpdatablePersistent
  {
    #region Properties

    private LinkManipulations fLinkManipulations;
    /// <summary>
    /// Gets/sets a value indicating the restriction on visually making and removing links.
    /// </summary>
    [DefaultValue(LinkManipulations.Allow)]
    public LinkManipulations LinkManipulations
    {
      get { return fLinkManipulations; }
      set
      {
        if (fLinkManipulations != value)
        {
          fLinkManipulations = value;
          this.NotifyUpdated();
        }
      }
    }

    private bool fCreateLinksFromRelations = true;
    /// <summary>
    /// Gets/sets a value indicating that the default links should be created when adding a field list to the diagram.
    /// </summary>
    [DefaultValue(true)]
    public bool CreateLinksFromRelations
    {
      get { return fCreateLinksFromRelations; }
      set
      {
        if (fCreateLinksFromRelations != value)
        {
          fCreateLinksFromRelations = value;
          this.NotifyUpdated();
        }
      }
    }

    private bool fLinkCompatibleTypesOnly = false;
    /// <summary>
    /// Gets/sets a value indicating that compatible links will only be created in cases
    /// where all fields in the parent key have a measure of type compatibility with all
    /// fields in the child key.
    /// </summary>
    /// <remarks>
    /// This property has no effect when <see cref="CreateLinksFromRelations"/> is set to false.
    /// </remarks>
    [DefaultValue(false)]
    public bool LinkCompatibleTypesOnly
    {
      get { return fLinkCompatibleTypesOnly; }
      set
      {
        if (fLinkCompatibleTypesOnly != value)
        {
          fLinkCompatibleTypesOnly = value;
          this.NotifyUpdated();
        }
      }
    }

    private bool fAddLinkedObjects = false;
    /// <summary>
    /// Gets/sets a value indicating that linked objects should be added to the query.
    /// </summary>
    [DefaultValue(false)]
    public bool AddLinkedObjects
    {
      get { return fAddLinkedObjects; }
      set
      {
        if (fAddLinkedObjects != value)
        {
          fAddLinkedObjects = value;
          this.NotifyUpdated();
        }
      }
    }

    private bool fDeleteUnusedObjects = false;
    /// <summary>
    /// Gets/sets a value indicating that unused linked objects should be deleted from the query automatically.
    /// </summary>
    /// <remarks>This property affects only extra objects created from metadata relations.</remarks>
    [DefaultValue(false)]
    public bool DeleteUnusedObjects
    {
      get { return fDeleteUnusedObjects; }
      set
      {
        if (fDeleteUnusedObjects != value)
        {
          fDeleteUnusedObjects = value;
          this.NotifyUpdated();
        }
      }
    }

    private bool fCreateLinksByIdenticalFieldNames = false;
    /// <summary>
    /// Gets/sets a value indicating that new links should be created, after executing a query, for fields with identical names.
    /// </summary>
    [DefaultValue(false)]
    public bool CreateLinksByIdenticalFieldNames
    {
      get { return fCreateLinksByIdenticalFieldNames; }
      set
      {
        if (fCreateLinksByIdenticalFieldNames != value)
        {
          fCreateLinksByIdenticalFieldNames = value;
          this.NotifyUpdated();
        }
      }
    }

    #endregion

    #region Construction and Destruction
    /// <summary>
    /// Creates new instance of <see cref="LinkOptions"/>.
    /// </summary>
    /// <param name="parent"/>
    public LinkOptions(UpdatablePersistent parent)
      : base(parent)
    {
    }

    /// <summary>
    /// Destroys an instance of <see cref="LinkOptions"/>.
    /// </summary>
    public override void Dispose()
    {
      base.Dispose();
    }

    /// <summary>
    /// Assigns <paramref name="source"/> to current instance.
    /// </summary>
    /// <param name="source">The instance to be assigned from.</param>
    public override void Assign(object source)
    {
      this.BeginUpdate();
      try
      {
        if (source is LinkOptions)
        {
          LinkManipulations = ((LinkOptions)source).LinkManipulations;
          CreateLinksFromRelations = ((LinkOptions)source).CreateLinksFromRelations;
          CreateLinksByIdenticalFieldNames = ((LinkOptions)source).CreateLinksByIdenticalFieldNames;
          LinkCompatibleTypesOnly = ((LinkOptions)source).LinkCompatibleTypesOnly;
          AddLinkedObjects = ((LinkOptions)source).AddLinkedObjects;
          DeleteUnusedObjects = ((LinkOptions)source).DeleteUnusedObjects;
        }
        else
          base.Assign(source);
      }
      finally
      {
        this.EndUpdate();
      }
    }
    #endregion
  }
}
