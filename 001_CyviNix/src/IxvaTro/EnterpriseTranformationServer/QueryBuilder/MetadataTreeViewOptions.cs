/*
 * Holds the display settings for a metadata tree: whether the tree is visible and how wide it is,
 * which user and system object kinds are shown, how objects are grouped and sorted, an image list
 * with image indices per node kind, captions for group nodes, the expand level, and editing
 * options. Most public properties return their backing field and write through a private setter.
 * That setter stores the value and calls NotifyUpdated only when the value differs from the
 * current one, so assigning the same value again raises nothing. Assign copies settings from a
 * MetadataTreeOptions source between BeginUpdate and EndUpdate, and passes any other source to the
 * base class.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using CyviNix.SyveVio;

namespace IxvaTro.EnterpriseTranformationServer.QueryBuilder
{
    /// <summary>
    /// Change tracking lives in the UpdatablePersistent base. This class calls its NotifyUpdated,
    /// BeginUpdate, EndUpdate and Assign members and overrides DoUpdated, and declares no events of
    /// its own. Listeners therefore learn about changes through the base class only.
    /// </summary>
    public class MetadataTreeViewOptions : UpdatablePersistent
    {
        /// <summary>
        /// Backing store for TreeWidth; it starts at 150, which matches the property's DefaultValue
        /// attribute.
        /// </summary>
        private int width = 150;
        /// <summary>
        /// These flags start at the values named in their properties' DefaultValue attributes.
        /// System.ComponentModel designers compare a property against that attribute to decide
        /// whether to show it as modified and whether to serialize it.
        /// </summary>
        private bool fTreeVisible = true;
        private bool fEnableEditing = false;
        /// <summary>
        /// The four user object kinds start visible (true), while the four matching system kinds
        /// below start hidden (false).
        /// </summary>
        private bool fShowUserTables = true;
        private bool fShowUserViews = true;
        private bool fShowUserProcedures = true;
        private bool fShowUserSynonyms = true;
        private bool fShowSystemTables = false;
        private bool fShowSystemViews = false;
        private bool fShowSystemProcedures = false;
        private bool fShowSystemSynonyms = false;
        /// <summary>
        /// The two enum fields start at the members named in their DefaultValue attributes. Their
        /// setters compare enum values with !=, so only a different member counts as a change.
        /// </summary>
        private ObjectsGroupingType fGroupingType = ObjectsGroupingType.DatabaseSchema;
        private ObjectsSortingType fSortingType = ObjectsSortingType.Name;
        /// <summary>
        /// Holds the WinForms ImageList reference that SetImageList was given. It starts null, and
        /// the image index fields below are positions in this list.
        /// </summary>
        private ImageList fImageList;
        /// <summary>
        /// Every image index field starts at -1, matching its DefaultValue(-1) attribute. The
        /// setters store any integer they receive and never check it against the number of images
        /// in fImageList.
        /// </summary>
        private int fUserTablesImageIndex = -1;
        private int fUserViewsImageIndex = -1;
        private int fUserProceduresImageIndex = -1;
        private int fUserSynonymsImageIndex = -1;
        private int fSystemTablesImageIndex = -1;
        private int fSystemViewsImageIndex = -1;
        private int fSystemProceduresImageIndex = -1;
        private int fSystemSynonymsImageIndex = -1;
        private int fTablesNodeImageIndex = -1;
        private int fDatabaseImageIndex = -1;
        private int fSchemaImageIndex = -1;
        private int fViewsNodeImageIndex = -1;
        private int fProceduresNodeImageIndex = -1;
        private int fSynonymsNodeImageIndex = -1;
        /// <summary>
        /// The caption fields start null. Their setters use the string != operator, which compares
        /// contents, so null and "" count as different values and switching between them calls
        /// NotifyUpdated.
        /// </summary>
        private string fTablesNodeText;
        private string fViewsNodeText;
        private string fProceduresNodeText;
        private string fSynonymsNodeText;
        /// <summary>
        /// Starts at -1, the value that the DefaultExpandLevel property's attribute describes.
        /// </summary>
        private int fDefaultExpandLevel = -1;
        private bool fHideSingleDatabaseNode = true;

        /// <summary>
        /// The getter returns the field directly. The setter goes through SetTreeVisible, so only a
        /// real change from true to false or back raises NotifyUpdated.
        /// </summary>
        [DefaultValue(true)]
        public bool TreeVisible
        {
            get
            {
                return fTreeVisible;
            }
            set
            {
                SetTreeVisible(value);
            }
        }

        /// <summary>
        /// Both directions go through private helpers over the width field, GetTreeWidth and
        /// SetTreeWidth, instead of reading or assigning a field in the accessors.
        /// </summary>
        [DefaultValue(150)]
        public int TreeWidth
        {
            get
            {
                return GetTreeWidth();
            }
            set
            {
                SetTreeWidth(value);
            }
        }

        /// <summary>
        /// Writing the value the flag already holds does nothing. Assign copies this flag from a
        /// MetadataTreeOptions source through this same setter.
        /// </summary>
        [DefaultValue(true)]
        public bool ShowUserTables
        {
            get
            {
                return fShowUserTables;
            }
            set
            {
                SetShowUserTables(value);
            }
        }

        [DefaultValue(true)]
        public bool ShowUserViews
        {
            get
            {
                return fShowUserViews;
            }
            set
            {
                SetShowUserViews(value);
            }
        }

        [DefaultValue(true)]
        public bool ShowUserProcedures
        {
            get
            {
                return fShowUserProcedures;
            }
            set
            {
                SetShowUserProcedures(value);
            }
        }

        [DefaultValue(true)]
        public bool ShowUserSynonyms
        {
            get
            {
                return fShowUserSynonyms;
            }
            set
            {
                SetShowUserSynonyms(value);
            }
        }

        /// <summary>
        /// Starts false, so system tables are hidden until this is set. The value goes through
        /// SetShowSystemTables, which notifies only on an actual change.
        /// </summary>
        [DefaultValue(false)]
        public bool ShowSystemTables
        {
            get
            {
                return fShowSystemTables;
            }
            set
            {
                SetShowSystemTables(value);
            }
        }

        [DefaultValue(false)]
        public bool ShowSystemViews
        {
            get
            {
                return fShowSystemViews;
            }
            set
            {
                SetShowSystemViews(value);
            }
        }

        [DefaultValue(false)]
        public bool ShowSystemProcedures
        {
            get
            {
                return fShowSystemProcedures;
            }
            set
            {
                SetShowSystemProcedures(value);
            }
        }

        [DefaultValue(false)]
        public bool ShowSystemSynonyms
        {
            get
            {
                return fShowSystemSynonyms;
            }
            set
            {
                SetShowSystemSynonyms(value);
            }
        }

        /// <summary>
        /// Assigning the member that is already set calls no NotifyUpdated. Any other
        /// ObjectsGroupingType member is stored and reported once.
        /// </summary>
        [DefaultValue(ObjectsGroupingType.DatabaseSchema)]
        [Description("Metadata objects grouping.")]
        public ObjectsGroupingType GroupingType
        {
            get
            {
                return fGroupingType;
            }
            set
            {
                SetGroupingType(value);
            }
        }

        /// <summary>
        /// Works like GroupingType: SetSortingType stores a new ObjectsSortingType member and
        /// notifies, and treats the current member as a no-op.
        /// </summary>
        [DefaultValue(ObjectsSortingType.Name)]
        [Description("Metadata objects sorting.")]
        public ObjectsSortingType SortingType
        {
            get
            {
                return fSortingType;
            }
            set
            {
                SetSortingType(value);
            }
        }

        /// <summary>
        /// Stores a reference, not a copy. Assigning the same instance again does not notify. A
        /// different instance does notify, even if it holds identical images, because ImageList
        /// does not overload equality and != compares references.
        /// </summary>
        public ImageList ImageList
        {
            get
            {
                return fImageList;
            }
            set
            {
                SetImageList(value);
            }
        }

        /// <summary>
        /// Index into ImageList for the database node. Assigning -1 while it already holds -1 is
        /// silent; assigning 3 calls NotifyUpdated once.
        /// </summary>
        [DefaultValue(-1)]
        public int DatabaseImageIndex
        {
            get
            {
                return fDatabaseImageIndex;
            }
            set
            {
                SetDatabaseImageIndex(value);
            }
        }

        [DefaultValue(-1)]
        public int SchemaImageIndex
        {
            get
            {
                return fSchemaImageIndex;
            }
            set
            {
                SetSchemaImageIndex(value);
            }
        }

        [DefaultValue(-1)]
        public int TablesNodeImageIndex
        {
            get
            {
                return fTablesNodeImageIndex;
            }
            set
            {
                SetTablesNodeImageIndex(value);
            }
        }

        [DefaultValue(-1)]
        public int ViewsNodeImageIndex
        {
            get
            {
                return fViewsNodeImageIndex;
            }
            set
            {
                SetViewsNodeImageIndex(value);
            }
        }

        [DefaultValue(-1)]
        public int ProceduresNodeImageIndex
        {
            get
            {
                return fProceduresNodeImageIndex;
            }
            set
            {
                SetProceduresNodeImageIndex(value);
            }
        }

        [DefaultValue(-1)]
        public int SynonymsNodeImageIndex
        {
            get
            {
                return fSynonymsNodeImageIndex;
            }
            set
            {
                SetSynonymsNodeImageIndex(value);
            }
        }

        /// <summary>
        /// The per-object-kind index properties below all follow the same pattern. Each returns its
        /// field and writes through a setter that compares before storing and notifying.
        /// </summary>
        [DefaultValue(-1)]
        public int UserTablesImageIndex
        {
            get
            {
                return fUserTablesImageIndex;
            }
            set
            {
                SetUserTablesImageIndex(value);
            }
        }

        [DefaultValue(-1)]
        public int UserViewsImageIndex
        {
            get
            {
                return fUserViewsImageIndex;
            }
            set
            {
                SetUserViewsImageIndex(value);
            }
        }

        [DefaultValue(-1)]
        public int UserProceduresImageIndex
        {
            get
            {
                return fUserProceduresImageIndex;
            }
            set
            {
                SetUserProceduresImageIndex(value);
            }
        }

        [DefaultValue(-1)]
        public int UserSynonymsImageIndex
        {
            get
            {
                return fUserSynonymsImageIndex;
            }
            set
            {
                SetUserSynonymsImageIndex(value);
            }
        }

        [DefaultValue(-1)]
        public int SystemTablesImageIndex
        {
            get
            {
                return fSystemTablesImageIndex;
            }
            set
            {
                SetSystemTablesImageIndex(value);
            }
        }

        [DefaultValue(-1)]
        public int SystemViewsImageIndex
        {
            get
            {
                return fSystemViewsImageIndex;
            }
            set
            {
                SetSystemViewsImageIndex(value);
            }
        }

        [DefaultValue(-1)]
        public int SystemProceduresImageIndex
        {
            get
            {
                return fSystemProceduresImageIndex;
            }
            set
            {
                SetSystemProceduresImageIndex(value);
            }
        }

        [DefaultValue(-1)]
        public int SystemSynonymsImageIndex
        {
            get
            {
                return fSystemSynonymsImageIndex;
            }
            set
            {
                SetSystemSynonymsImageIndex(value);
            }
        }

        /// <summary>
        /// Setting "Tables" when the field is null stores it and notifies. Setting "Tables" again
        /// is silent, because the string != operator finds equal contents.
        /// </summary>
        [DefaultValue("")]
        [Description("Default is \"Tables\" or its localized counterpart.")]
        public string TablesNodeText
        {
            get
            {
                return fTablesNodeText;
            }
            set
            {
                SetTablesNodeText(value);
            }
        }

        [DefaultValue("")]
        [Description("Default is \"Views\" or its localized counterpart.")]
        public string ViewsNodeText
        {
            get
            {
                return fViewsNodeText;
            }
            set
            {
                SetViewsNodeText(value);
            }
        }

        [DefaultValue("")]
        [Description("Default is \"Procedures\" or its localized counterpart.")]
        public string ProceduresNodeText
        {
            get
            {
                return fProceduresNodeText;
            }
            set
            {
                SetProceduresNodeText(value);
            }
        }

        [DefaultValue("")]
        [Description("Default is \"Synonyms\" or its localized counterpart.")]
        public string SynonymsNodeText
        {
            get
            {
                return fSynonymsNodeText;
            }
            set
            {
                SetSynonymsNodeText(value);
            }
        }

        /// <summary>
        /// Any integer is accepted and stored. For example, changing from -1 to 2 calls
        /// NotifyUpdated once, and a second assignment of 2 does nothing.
        /// </summary>
        [DefaultValue(-1)]
        [Description("Level of tree nodes expanding. Default is -1 - expand all nodes.")]
        public int DefaultExpandLevel
        {
            get
            {
                return fDefaultExpandLevel;
            }
            set
            {
                SetDefaultExpandLevel(value);
            }
        }

        /// <summary>
        /// The setter compares against this property's own getter, which returns
        /// fHideSingleDatabaseNode, so the change check matches the other flags.
        /// </summary>
        [Description("Hides the database node if only one database is loaded.")]
        [DefaultValue(true)]
        public bool HideSingleDatabaseNode
        {
            get
            {
                return fHideSingleDatabaseNode;
            }
            set
            {
                SetHideSingleDatabaseNode(value);
            }
        }

        /// <summary>
        /// Starts false. SetEnableEditing stores a changed flag and calls NotifyUpdated, the same
        /// as the visibility flags.
        /// </summary>
        [DefaultValue(false)]
        [Description("Enable in-place editing metadata object names.")]
        public bool EnableEditing
        {
            get
            {
                return fEnableEditing;
            }
            set
            {
                SetEnableEditing(value);
            }
        }

        /// <summary>
        /// Passes null to the base constructor. All initial state comes from the field initializers
        /// above, so a new instance already holds the DefaultValue-matching settings.
        /// </summary>
        public MetadataTreeViewOptions() : base(null)
        {
        }

        /// <summary>
        /// The pattern shared by the setters: compare with the current field, and on a difference
        /// store it and then call NotifyUpdated. Storing before notifying means a listener that
        /// reads TreeVisible during the notification sees the new value.
        /// </summary>
        private void SetTreeVisible(bool value)
        {
            if (fTreeVisible != value)
            {
                fTreeVisible = value;

                NotifyUpdated();
            }
        }

        /// <summary>
        /// Turning system tables on from the initial false stores true and notifies. Turning them
        /// on a second time finds equal values and returns without a call.
        /// </summary>
        private void SetShowSystemTables(bool value)
        {
            if (fShowSystemTables != value)
            {
                fShowSystemTables = value;

                NotifyUpdated();
            }
        }

        private void SetShowSystemViews(bool value)
        {
            if (fShowSystemViews != value)
            {
                fShowSystemViews = value;

                NotifyUpdated();
            }
        }

        private void SetShowSystemProcedures(bool value)
        {
            if (fShowSystemProcedures != value)
            {
                fShowSystemProcedures = value;

                NotifyUpdated();
            }
        }

        private void SetShowSystemSynonyms(bool value)
        {
            if (fShowSystemSynonyms != value)
            {
                fShowSystemSynonyms = value;

                NotifyUpdated();
            }
        }

        /// <summary>
        /// User tables start visible, so the first change that reaches NotifyUpdated is an
        /// assignment of false.
        /// </summary>
        private void SetShowUserTables(bool value)
        {
            if (fShowUserTables != value)
            {
                fShowUserTables = value;

                NotifyUpdated();
            }
        }

        private void SetShowUserViews(bool value)
        {
            if (fShowUserViews != value)
            {
                fShowUserViews = value;

                NotifyUpdated();
            }
        }

        private void SetShowUserProcedures(bool value)
        {
            if (fShowUserProcedures != value)
            {
                fShowUserProcedures = value;

                NotifyUpdated();
            }
        }

        private void SetShowUserSynonyms(bool value)
        {
            if (fShowUserSynonyms != value)
            {
                fShowUserSynonyms = value;

                NotifyUpdated();
            }
        }

        /// <summary>
        /// Enum members compare by their underlying values, so only a switch to a different
        /// ObjectsGroupingType member reaches NotifyUpdated.
        /// </summary>
        private void SetGroupingType(ObjectsGroupingType value)
        {
            if (fGroupingType != value)
            {
                fGroupingType = value;

                NotifyUpdated();
            }
        }

        private void SetSortingType(ObjectsSortingType value)
        {
            if (fSortingType != value)
            {
                fSortingType = value;

                NotifyUpdated();
            }
        }

        /// <summary>
        /// The != here compares references. Passing null while an ImageList is held stores null and
        /// notifies.
        /// </summary>
        private void SetImageList(ImageList value)
        {
            if (fImageList != value)
            {
                fImageList = value;

                NotifyUpdated();
            }
        }

        /// <summary>
        /// The index is stored unchecked. For example, 5 is kept even when the held ImageList has
        /// fewer images, and a change from -1 to 5 notifies once.
        /// </summary>
        private void SetUserProceduresImageIndex(int value)
        {
            if (fUserProceduresImageIndex != value)
            {
                fUserProceduresImageIndex = value;

                NotifyUpdated();
            }
        }

        /// <summary>
        /// The same compare, store and notify sequence as SetUserProceduresImageIndex, applied to
        /// the user-synonym index.
        /// </summary>
        private void SetUserSynonymsImageIndex(int Value)
        {
            if (fUserSynonymsImageIndex != Value)
            {
                fUserSynonymsImageIndex = Value;

                NotifyUpdated();
            }
        }

        private void SetUserTablesImageIndex(int Value)
        {
            if (fUserTablesImageIndex != Value)
            {
                fUserTablesImageIndex = Value;

                NotifyUpdated();
            }
        }

        private void SetUserViewsImageIndex(int Value)
        {
            if (fUserViewsImageIndex != Value)
            {
                fUserViewsImageIndex = Value;

                NotifyUpdated();
            }
        }

        private void SetSystemProceduresImageIndex(int Value)
        {
            if (fSystemProceduresImageIndex != Value)
            {
                fSystemProceduresImageIndex = Value;

                NotifyUpdated();
            }
        }

        private void SetSystemSynonymsImageIndex(int Value)
        {
            if (fSystemSynonymsImageIndex != Value)
            {
                fSystemSynonymsImageIndex = Value;

                NotifyUpdated();
            }
        }

        private void SetSystemTablesImageIndex(int Value)
        {
            if (fSystemTablesImageIndex != Value)
            {
                fSystemTablesImageIndex = Value;

                NotifyUpdated();
            }
        }

        private void SetSystemViewsImageIndex(int Value)
        {
            if (fSystemViewsImageIndex != Value)
            {
                fSystemViewsImageIndex = Value;

                NotifyUpdated();
            }
        }

        /// <summary>
        /// Same sequence for the database node index. An index equal to the stored one produces no
        /// notification.
        /// </summary>
        private void SetDatabaseImageIndex(int Value)
        {
            if (fDatabaseImageIndex != Value)
            {
                fDatabaseImageIndex = Value;

                NotifyUpdated();
            }
        }

        private void SetSchemaImageIndex(int Value)
        {
            if (fSchemaImageIndex != Value)
            {
                fSchemaImageIndex = Value;

                NotifyUpdated();
            }
        }

        private void SetTablesNodeImageIndex(int Value)
        {
            if (fTablesNodeImageIndex != Value)
            {
                fTablesNodeImageIndex = Value;

                NotifyUpdated();
            }
        }

        private void SetProceduresNodeImageIndex(int Value)
        {
            if (fProceduresNodeImageIndex != Value)
            {
                fProceduresNodeImageIndex = Value;

                NotifyUpdated();
            }
        }

        private void SetSynonymsNodeImageIndex(int Value)
        {
            if (fSynonymsNodeImageIndex != Value)
            {
                fSynonymsNodeImageIndex = Value;

                NotifyUpdated();
            }
        }

        private void SetViewsNodeImageIndex(int Value)
        {
            if (fViewsNodeImageIndex != Value)
            {
                fViewsNodeImageIndex = Value;

                NotifyUpdated();
            }
        }

        protected override void DoUpdated()
        {
            base.DoUpdated();
        }

        /// <summary>
        /// Runs the copy only when ASource is a MetadataTreeOptions. Any other object, null
        /// included, is passed to base.Assign, which decides how to handle it.
        /// </summary>
        public override void Assign(Object ASource)
        {
            if (ASource is MetadataTreeOptions)
            {
                // Marks the start of a batch of property assignments on the base class. The
                // setters below still call NotifyUpdated for each value that changes.
                BeginUpdate();
                // The try/finally keeps BeginUpdate paired with EndUpdate even if reading the
                // source or one of the setters throws partway through the copy.
                try
                {
                    // Each assignment goes through the public property and its change-checking
                    // setter. If the source differs only in SortingType, for example, exactly one
                    // NotifyUpdated call is made between BeginUpdate and EndUpdate.
                    TreeVisible = ((MetadataTreeOptions)ASource).TreeVisible;
                    ShowUserTables = ((MetadataTreeOptions)ASource).ShowUserTables;
                    ShowUserViews = ((MetadataTreeOptions)ASource).ShowUserViews;
                    ShowUserProcedures = ((MetadataTreeOptions)ASource).ShowUserProcedures;
                    ShowUserSynonyms = ((MetadataTreeOptions)ASource).ShowUserSynonyms;
                    ShowSystemTables = ((MetadataTreeOptions)ASource).ShowSystemTables;
                    ShowSystemViews = ((MetadataTreeOptions)ASource).ShowSystemViews;
                    ShowSystemProcedures = ((MetadataTreeOptions)ASource).ShowSystemProcedures;
                    ShowSystemSynonyms = ((MetadataTreeOptions)ASource).ShowSystemSynonyms;
                    // Enum settings are copied by value, so later changes to the source's grouping
                    // or sorting do not affect this object.
                    GroupingType = ((MetadataTreeOptions)ASource).GroupingType;
                    SortingType = ((MetadataTreeOptions)ASource).SortingType;
                    // Copies the reference, so after Assign both option objects point at the same
                    // ImageList instance.
                    ImageList = ((MetadataTreeOptions)ASource).ImageList;
                    DatabaseImageIndex = ((MetadataTreeOptions)ASource).DatabaseImageIndex;
                    SchemaImageIndex = ((MetadataTreeOptions)ASource).SchemaImageIndex;
                    TablesNodeImageIndex = ((MetadataTreeOptions)ASource).TablesNodeImageIndex;
                    ViewsNodeImageIndex = ((MetadataTreeOptions)ASource).ViewsNodeImageIndex;
                    ProceduresNodeImageIndex = ((MetadataTreeOptions)ASource).ProceduresNodeImageIndex;
                    SynonymsNodeImageIndex = ((MetadataTreeOptions)ASource).SynonymsNodeImageIndex;
                    UserTablesImageIndex = ((MetadataTreeOptions)ASource).UserTablesImageIndex;
                    UserViewsImageIndex = ((MetadataTreeOptions)ASource).UserViewsImageIndex;
                    UserProceduresImageIndex = ((MetadataTreeOptions)ASource).UserProceduresImageIndex;
                    UserSynonymsImageIndex = ((MetadataTreeOptions)ASource).UserSynonymsImageIndex;
                    SystemTablesImageIndex = ((MetadataTreeOptions)ASource).SystemTablesImageIndex;
                    SystemViewsImageIndex = ((MetadataTreeOptions)ASource).SystemViewsImageIndex;
                    SystemProceduresImageIndex = ((MetadataTreeOptions)ASource).SystemProceduresImageIndex;
                    SystemSynonymsImageIndex = ((MetadataTreeOptions)ASource).SystemSynonymsImageIndex;
                    // The caption strings are copied as they are. A null caption in the source
                    // replaces a non-null one here and counts as a change.
                    TablesNodeText = ((MetadataTreeOptions)ASource).TablesNodeText;
                    ViewsNodeText = ((MetadataTreeOptions)ASource).ViewsNodeText;
                    ProceduresNodeText = ((MetadataTreeOptions)ASource).ProceduresNodeText;
                    SynonymsNodeText = ((MetadataTreeOptions)ASource).SynonymsNodeText;
                    DefaultExpandLevel = ((MetadataTreeOptions)ASource).DefaultExpandLevel;
                }
                finally
                {
                    // Closes the batch opened by BeginUpdate. This runs on both normal and
                    // exceptional exit from the copy.
                    EndUpdate();
                }
            }
            else base.Assign(ASource);
        }

        /// <summary>
        /// Returns the width field as stored. The value is not derived or clamped.
        /// </summary>
        private int GetTreeWidth()
        {
            return width;
        }

        private void SetTreeWidth(int Value)
        {
            width = Value;
        }

        /// <summary>
        /// Compares contents with the string != operator, so replacing "Tables" with an equal
        /// string built elsewhere is silent.
        /// </summary>
        private void SetTablesNodeText(String Value)
        {
            if (fTablesNodeText != Value)
            {
                fTablesNodeText = Value;

                NotifyUpdated();
            }
        }

        private void SetViewsNodeText(String Value)
        {
            if (fViewsNodeText != Value)
            {
                fViewsNodeText = Value;

                NotifyUpdated();
            }
        }

        /// <summary>
        /// Same content comparison as SetTablesNodeText, applied to the procedures caption.
        /// </summary>
        private void SetProceduresNodeText(string Value)
        {
            if (fProceduresNodeText != Value)
            {
                fProceduresNodeText = Value;

                NotifyUpdated();
            }
        }

        private void SetSynonymsNodeText(string Value)
        {
            if (fSynonymsNodeText != Value)
            {
                fSynonymsNodeText = Value;

                NotifyUpdated();
            }
        }

        /// <summary>
        /// Stores any integer, including negative values other than -1, and notifies only when it
        /// differs from the stored level.
        /// </summary>
        private void SetDefaultExpandLevel(int Value)
        {
            if (fDefaultExpandLevel != Value)
            {
                fDefaultExpandLevel = Value;

                NotifyUpdated();
            }
        }

        /// <summary>
        /// Stores a changed editing flag and then notifies, so listeners reading EnableEditing
        /// during the notification see the new value.
        /// </summary>
        private void SetEnableEditing(bool value)
        {
            if (fEnableEditing != value)
            {
                fEnableEditing = value;

                NotifyUpdated();
            }
        }

        /// <summary>
        /// Reading through the HideSingleDatabaseNode getter returns fHideSingleDatabaseNode, so
        /// the comparison behaves the same as comparing against the field directly.
        /// </summary>
        private void SetHideSingleDatabaseNode(bool value)
        {
            if (HideSingleDatabaseNode != value)
            {
                fHideSingleDatabaseNode = value;

                NotifyUpdated();
            }
        }
    }

}
