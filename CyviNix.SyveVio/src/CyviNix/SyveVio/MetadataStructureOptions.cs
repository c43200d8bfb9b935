using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Contains options of the metadata tree in the visual designer.
	/// </summary>
	public class MetadataStructureOptions : BatchUpdatableBase
	{
		/// <summary>
		/// GroupByTypes defaults to false, while the other three grouping flags default to true.
		/// </summary>
		private bool groupByTypes;

		/// <summary>
		/// Gets or sets which image is displayed for the server node in the visual designer metadata tree.
		/// </summary>
		/// <value>Index of image which is displayed for the server node in the visual designer metadata tree. If there is no image, it is set to -1.</value>
		[DefaultValue(1)]
		public int ServerImageIndex
		{
			get
			{
				return serverImageIndex;
			}
			set
			{
				// This early return keeps a no-op assignment from opening an update region or
				// reporting a change. Every setter in this class follows the same pattern.
				if (serverImageIndex == value)
				{
					return;
				}
				// The region is opened before the field is written, so the write and its
				// notification fall inside the same scope.
				IDisposable disposable = base.GetUpdateRegion();
				try
				{
					serverImageIndex = value;
					// The change is reported only after the field holds the new value, so handlers
					// that read the property see the update.
					base.NotifyUpdated();
				}
				finally
				{
					// The region is released in finally, so it closes even when a change handler
					// throws.
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets which image is displayed for the database node in the visual designer metadata tree.
		/// </summary>
		/// <value>Index of image which is displayed for the database node in the visual designer metadata tree. If there is no image, it is set to -1.</value>
		[DefaultValue(2)]
		public int DatabaseImageIndex
		{
			get
			{
				return databaseImageIndex;
			}
			set
			{
				if (databaseImageIndex == value)
				{
					return;
				}
				IDisposable disposable = base.GetUpdateRegion();
				try
				{
					databaseImageIndex = value;
					base.NotifyUpdated();
				}
				finally
				{
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets which image is displayed for the schema node in the visual designer metadata tree.
		/// </summary>
		/// <value>Index of image which is displayed for the schema node in the visual designer metadata tree. If there is no image, it is set to -1.</value>
		[DefaultValue(3)]
		public int SchemaImageIndex
		{
			get
			{
				return schemaImageIndex;
			}
			set
			{
				if (schemaImageIndex == value)
				{
					return;
				}
				IDisposable disposable = base.GetUpdateRegion();
				try
				{
					schemaImageIndex = value;
					base.NotifyUpdated();
				}
				finally
				{
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets which image is displayed for the package node in the visual designer metadata tree.
		/// </summary>
		/// <value>Index of image which is displayed for the package node in the visual designer metadata tree. If there is no image, it is set to -1.</value>
		[DefaultValue(4)]
		public int PackageImageIndex
		{
			get
			{
				return packageImageIndex;
			}
			set
			{
				if (packageImageIndex == value)
				{
					return;
				}
				IDisposable disposable = base.GetUpdateRegion();
				try
				{
					packageImageIndex = value;
					base.NotifyUpdated();
				}
				finally
				{
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets which image is displayed for the parameter node in the visual designer metadata tree.
		/// </summary>
		/// <value>Index of image which is displayed for the parameter node in the visual designer metadata tree. If there is no image, it is set to -1.</value>
		[DefaultValue(11)]
		public int ParameterImageIndex
		{
			get
			{
				return parameterImageIndex;
			}
			set
			{
				if (parameterImageIndex == value)
				{
					return;
				}
				IDisposable disposable = base.GetUpdateRegion();
				try
				{
					parameterImageIndex = value;
					base.NotifyUpdated();
				}
				finally
				{
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets which image is displayed for the foreign key node in the visual designer metadata tree.
		/// </summary>
		/// <value>Index of image which is displayed for the foreign key node in the visual designer metadata tree. If there is no image, it is set to -1.</value>
		[DefaultValue(9)]
		public int ForeignKeyImageIndex
		{
			get
			{
				return foreignKeyImageIndex;
			}
			set
			{
				if (foreignKeyImageIndex == value)
				{
					return;
				}
				IDisposable disposable = base.GetUpdateRegion();
				try
				{
					foreignKeyImageIndex = value;
					base.NotifyUpdated();
				}
				finally
				{
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets whether to group metadata objects by servers in the metadata tree.
		/// If <see cref="CyviNix.SyveVio.MetadataStructureOptions.GroupByServers">MetadataStructureOptions.GroupByServers</see> is set to false, objects of all servers are displayed at the same level, without server nodes.
		/// </summary>
		/// <value>Indicates whether to group metadata objects by servers in the tree.</value>
		[DefaultValue(true)]
		[Description("Group objects by servers in the tree.")]
		public bool GroupByServers
		{
			get
			{
				return groupByServers;
			}
			set
			{
				// This loop runs at most once, because its body always returns. It acts as an if
				// that skips a no-op assignment.
				while (value == groupByServers)
				{
					return;
				}
				IDisposable disposable = base.GetUpdateRegion();
				try
				{
					groupByServers = value;
					base.NotifyUpdated();
				}
				finally
				{
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets whether to group metadata objects by databases in the metadata tree.
		/// If <see cref="CyviNix.SyveVio.MetadataStructureOptions.GroupByDatabases">MetadataStructureOptions.GroupByDatabases</see> is set to false, objects of all databases are displayed at the same level, without database nodes.
		/// </summary>
		/// <value>Indicates whether to group metadata objects by databases in the tree.</value>
		[DefaultValue(true)]
		[Description("Group objects by databases in the tree.")]
		public bool GroupByDatabases
		{
			get
			{
				return groupByDatabases;
			}
			set
			{
				while (value == groupByDatabases)
				{
					return;
				}
				IDisposable disposable = base.GetUpdateRegion();
				try
				{
					groupByDatabases = value;
					base.NotifyUpdated();
				}
				finally
				{
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets whether to group metadata objects by schemas in the metadata tree.
		/// If <see cref="CyviNix.SyveVio.MetadataStructureOptions.GroupBySchemas">MetadataStructureOptions.GroupBySchemas</see> is set to false, objects of all schemas are displayed at the same level, without schema nodes.
		/// </summary>
		/// <value>Indicates whether to group metadata objects by schemas in the tree.</value>
		[DefaultValue(true)]
		[Description("Group objects by schemas in the tree.")]
		public bool GroupBySchemas
		{
			get
			{
				return groupBySchemas;
			}
			set
			{
				while (value == groupBySchemas)
				{
					return;
				}
				IDisposable disposable = base.GetUpdateRegion();
				try
				{
					groupBySchemas = value;
					base.NotifyUpdated();
				}
				finally
				{
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets whether to group metadata objects by types (Tables, Views, etc.) in the metadata tree.
		/// If <see cref="CyviNix.SyveVio.MetadataStructureOptions.GroupByTypes">MetadataStructureOptions.GroupByTypes</see> is set to false, objects of all types are displayed at the same level, without type nodes.
		/// </summary>
		/// <value>Indicates whether to group metadata objects by types in the tree.</value>
		[DefaultValue(false)]
		[Description("Group objects by types in the tree.")]
		public bool GroupByTypes
		{
			get
			{
				return groupByTypes;
			}
			set
			{
				while (value == groupByTypes)
				{
					return;
				}
				IDisposable disposable = base.GetUpdateRegion();
				try
				{
					groupByTypes = value;
					base.NotifyUpdated();
				}
				finally
				{
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
			}
		}

		/// <summary>
		/// Determines whether to show table fields in the metadata tree.
		/// </summary>
		/// <value>true if the table fields will be shown, otherwise false.</value>
		[DefaultValue(true)]
		[Description("Shows table fields in the tree.")]
		public bool ShowFields
		{
			get
			{
				return showFields;
			}
			set
			{
				while (value == showFields)
				{
					return;
				}
				IDisposable disposable = base.GetUpdateRegion();
				try
				{
					showFields = value;
					base.NotifyUpdated();
				}
				finally
				{
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets a collection of images used to render the metadata tree in the visual designer.
		/// </summary>
		/// <value>An ImageList containing the icons to be used when rendering the tree. You can use standard images set delivered with AQB.</value>
		[DefaultValue(null)]
		public ImageList ImageList
		{
			get
			{
				return treeImageList;
			}
			set
			{
				// ImageList equality here is by reference, so assigning the same instance again
				// does not report a change. This loop runs at most once.
				while (treeImageList == value)
				{
					return;
				}
				IDisposable disposable = base.GetUpdateRegion();
				try
				{
					// Null is accepted and stored as is.
					treeImageList = value;
					base.NotifyUpdated();
				}
				finally
				{
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
			}
		}

		private bool IsNonDefaultImageList()
		{
			// This compares references, not contents. A separate ImageList holding the same images
			// as the default still counts as non-default.
			return this.ImageList != QueryBuilder.DefaultImageList;
		}

		private void ApplyDefaultImageList()
		{
			// This goes through the property setter, so it reports a change only when the current
			// list is a different instance.
			this.ImageList = QueryBuilder.DefaultImageList;
		}

		/// <summary>
		/// Gets or sets what image index to show for the user table nodes in the visual designer metadata tree.
		/// </summary>
		/// <value>Index of image which is displayed in the visual designer metadata tree to identify user tables. If there is no image, it is set to -1.</value>
		[DefaultValue(5)]
		public int UserTableImageIndex
		{
			get
			{
				return userTableImageIndex;
			}
			set
			{
				// No range check is made: any int, including -1 for no image or an index past the
				// end of the list, is stored as given.
				if (userTableImageIndex == value)
				{
					return;
				}
				IDisposable disposable = base.GetUpdateRegion();
				try
				{
					userTableImageIndex = value;
					base.NotifyUpdated();
				}
				finally
				{
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets what image index is displayed for the user view nodes in the visual designer metadata tree.
		/// </summary>
		/// <value>Index of image which is displayed in the visual designer metadata tree to identify user views. If there is no image, it is set to -1.</value>
		[DefaultValue(6)]
		public int UserViewImageIndex
		{
			get
			{
				return userViewImageIndex;
			}
			set
			{
				while (userViewImageIndex == value)
				{
					return;
				}
				IDisposable disposable = base.GetUpdateRegion();
				try
				{
					userViewImageIndex = value;
					base.NotifyUpdated();
				}
				finally
				{
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets what image index is displayed for the user procedure nodes in the visual designer metadata tree.
		/// </summary>
		/// <value>Index of image which is displayed in the visual designer metadata tree to identify user procedures. If there is no image, it is set to -1.</value>
		[DefaultValue(7)]
		public int UserProcedureImageIndex
		{
			get
			{
				return userProcedureImageIndex;
			}
			set
			{
				while (userProcedureImageIndex == value)
				{
					return;
				}
				IDisposable disposable = base.GetUpdateRegion();
				try
				{
					userProcedureImageIndex = value;
					base.NotifyUpdated();
				}
				finally
				{
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets what image index is displayed for the user synonym nodes in the visual designer metadata tree.
		/// </summary>
		/// <value>Index of image which is displayed in the visual designer metadata tree to identify user synonyms. If there is no image, it is set to -1.</value>
		[DefaultValue(8)]
		public int UserSynonymImageIndex
		{
			get
			{
				return userSynonymImageIndex;
			}
			set
			{
				while (userSynonymImageIndex == value)
				{
					return;
				}
				IDisposable disposable = base.GetUpdateRegion();
				try
				{
					userSynonymImageIndex = value;
					base.NotifyUpdated();
				}
				finally
				{
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets what image index is displayed for the system table nodes in the visual designer metadata tree.
		/// </summary>
		/// <value>Index of image which is displayed in the visual designer metadata tree to identify system tables. If there is no image, it is set to -1.</value>
		[DefaultValue(5)]
		public int SystemTableImageIndex
		{
			get
			{
				return systemTableImageIndex;
			}
			set
			{
				while (systemTableImageIndex == value)
				{
					return;
				}
				IDisposable disposable = base.GetUpdateRegion();
				try
				{
					systemTableImageIndex = value;
					base.NotifyUpdated();
				}
				finally
				{
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets what image index is displayed for the system view nodes in the visual designer metadata tree.
		/// </summary>
		/// <value>Index of image which is displayed in the visual designer metadata tree to identify system views. If there is no image, it is set to -1.</value>
		[DefaultValue(6)]
		public int SystemViewImageIndex
		{
			get
			{
				return systemViewImageIndex;
			}
			set
			{
				while (systemViewImageIndex == value)
				{
					return;
				}
				IDisposable disposable = base.GetUpdateRegion();
				try
				{
					systemViewImageIndex = value;
					base.NotifyUpdated();
				}
				finally
				{
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets what image index is displayed for the system procedure nodes in the visual designer metadata tree.
		/// </summary>
		/// <value>Index of image which is displayed in the visual designer metadata tree to identify system procedures. If there is no image, it is set to -1.</value>
		[DefaultValue(7)]
		public int SystemProcedureImageIndex
		{
			get
			{
				return systemProcedureImageIndex;
			}
			set
			{
				while (systemProcedureImageIndex == value)
				{
					return;
				}
				IDisposable disposable = base.GetUpdateRegion();
				try
				{
					systemProcedureImageIndex = value;
					base.NotifyUpdated();
				}
				finally
				{
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets what image index is displayed for the system synonym nodes in the visual designer metadata tree.
		/// </summary>
		/// <value>Index of image which is displayed in the visual designer metadata tree to identify system synonyms. If there is no image, it is set to -1.</value>
		[DefaultValue(8)]
		public int SystemSynonymImageIndex
		{
			get
			{
				return systemSynonymImageIndex;
			}
			set
			{
				while (systemSynonymImageIndex == value)
				{
					return;
				}
				IDisposable disposable = base.GetUpdateRegion();
				try
				{
					systemSynonymImageIndex = value;
					base.NotifyUpdated();
				}
				finally
				{
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets what image index is displayed for the field nodes in the visual designer metadata tree.
		/// </summary>
		/// <value>Index of image which is displayed in the visual designer metadata tree to identify fields. If there is no image, it is set to -1.</value>
		[DefaultValue(11)]
		public int FieldImageIndex
		{
			get
			{
				return fieldImageIndex;
			}
			set
			{
				while (fieldImageIndex == value)
				{
					return;
				}
				IDisposable disposable = base.GetUpdateRegion();
				try
				{
					fieldImageIndex = value;
					base.NotifyUpdated();
				}
				finally
				{
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets what image index is displayed for the primary key nodes in the visual designer metadata tree.
		/// </summary>
		/// <value>Index of image which is displayed in the visual designer metadata tree to identify primary keys. If there is no image, it is set to -1.</value>
		[DefaultValue(10)]
		public int PrimaryKeyImageIndex
		{
			get
			{
				return primaryKeyImageIndex;
			}
			set
			{
				while (primaryKeyImageIndex == value)
				{
					return;
				}
				IDisposable disposable = base.GetUpdateRegion();
				try
				{
					primaryKeyImageIndex = value;
					base.NotifyUpdated();
				}
				finally
				{
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets what image index is displayed for folder nodes in the visual designer metadata tree.
		/// </summary>
		/// <value>Index of image which is displayed in the visual designer metadata tree to identify folder objects. If there is no image, it is set to -1.</value>
		[DefaultValue(13)]
		public int FolderImageIndex
		{
			get
			{
				return folderImageIndex;
			}
			set
			{
				while (folderImageIndex == value)
				{
					return;
				}
				IDisposable disposable = base.GetUpdateRegion();
				try
				{
					folderImageIndex = value;
					base.NotifyUpdated();
				}
				finally
				{
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets what text to show for the tables folder node in the visual designer metadata tree.
		/// </summary>
		/// <value>A string to be displayed in the metadata tree as a caption for the tables folder node.</value>
		[DefaultValue("")]
		[Description("Default is \"Tables\" or its localized counterpart.")]
		[Localizable(true)]
		public string TablesFolderText
		{
			get
			{
				return tablesFolderText;
			}
			set
			{
				// String != compares by value, so assigning an equal string from a different
				// instance does not report a change. Null and the empty string are not equal, so
				// switching between them does.
				bool changed = tablesFolderText != value;
				while (!changed)
				{
					return;
				}
				IDisposable disposable = base.GetUpdateRegion();
				try
				{
					tablesFolderText = value;
					base.NotifyUpdated();
				}
				finally
				{
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets what text to show for the views folder node in the visual designer metadata tree.
		/// </summary>
		/// <value>A string to be displayed in the metadata tree as a caption for the views folder node.</value>
		[DefaultValue("")]
		[Localizable(true)]
		[Description("Default is \"Views\" or its localized counterpart.")]
		public string ViewsFolderText
		{
			get
			{
				return viewsFolderText;
			}
			set
			{
				// String != compares by value, so assigning an equal string from a different
				// instance does not report a change. Null and the empty string are not equal, so
				// switching between them does.
				bool changed = viewsFolderText != value;
				while (!changed)
				{
					return;
				}
				IDisposable disposable = base.GetUpdateRegion();
				try
				{
					viewsFolderText = value;
					base.NotifyUpdated();
				}
				finally
				{
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets what text to show for the procedures folder node in the visual designer metadata tree.
		/// </summary>
		/// <value>A string to be displayed in the metadata tree as an caption for the procedures folder node.</value>
		[Description("Default is \"Procedures\" or its localized counterpart.")]
		[DefaultValue("")]
		[Localizable(true)]
		public string ProceduresFolderText
		{
			get
			{
				return proceduresFolderText;
			}
			set
			{
				// String != compares by value, so assigning an equal string from a different
				// instance does not report a change. Null and the empty string are not equal, so
				// switching between them does.
				bool changed = proceduresFolderText != value;
				while (!changed)
				{
					return;
				}
				IDisposable disposable = base.GetUpdateRegion();
				try
				{
					proceduresFolderText = value;
					base.NotifyUpdated();
				}
				finally
				{
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets what text to show for the synonyms folder node in the visual designer metadata tree.
		/// </summary>
		/// <value>A string to be displayed in the metadata tree as a caption for the synonyms folder node.</value>
		[Localizable(true)]
		[Description("Default is \"Synonyms\" or its localized counterpart.")]
		[DefaultValue("")]
		public string SynonymsFolderText
		{
			get
			{
				return synonymsFolderText;
			}
			set
			{
				// String != compares by value, so assigning an equal string from a different
				// instance does not report a change. Null and the empty string are not equal, so
				// switching between them does.
				bool changed = synonymsFolderText != value;
				while (!changed)
				{
					return;
				}
				IDisposable disposable = base.GetUpdateRegion();
				try
				{
					synonymsFolderText = value;
					base.NotifyUpdated();
				}
				finally
				{
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets which image is displayed in the metadata tree for a virtual object. A virtual object can be created by a LoadVirtualObject event handler when lazy loading is turned on and QueryDesigner.InstantLoad is False.
		/// </summary>
		/// <value>Index of image which is displayed for the virtual object node in the visual designer metadata tree. If there is no image, it is set to -1.</value>
		[DefaultValue(15)]
		public int VirtualObjectImageIndex
		{
			get
			{
				return virtualObjectImageIndex;
			}
			set
			{
				if (virtualObjectImageIndex == value)
				{
					return;
				}
				IDisposable disposable = base.GetUpdateRegion();
				try
				{
					virtualObjectImageIndex = value;
					base.NotifyUpdated();
				}
				finally
				{
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets which image is displayed in the metadata tree for a virtual field. A virtual field can be created by a LoadVirtualObject event handler when lazy loading is turned on and QueryDesigner.InstantLoad is False.
		/// </summary>
		/// <value>Index of image which is displayed for the virtual field node in the visual designer metadata tree. If there is no image, it is set to -1.</value>
		[DefaultValue(16)]
		public int VirtualFieldImageIndex
		{
			get
			{
				return virtualFieldImageIndex;
			}
			set
			{
				if (virtualFieldImageIndex == value)
				{
					return;
				}
				IDisposable disposable = base.GetUpdateRegion();
				try
				{
					virtualFieldImageIndex = value;
					base.NotifyUpdated();
				}
				finally
				{
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
			}
		}

		/// <summary>
		/// Assigns another MetadataStructureOptions object properties to this instance.
		/// </summary>
		/// <param name="source">An object which exposes the MetadataStructureOptions interface</param>
		public override void Assign(object source)
		{
			// A source of any other type is not an error: the cast yields null, the loop body is
			// skipped and only the base class copies what it knows about.
			MetadataStructureOptions metadataStructureOption = source as MetadataStructureOptions;
			// This loop runs at most once, because its body always ends in a return. A matching
			// source never reaches the base-only call after the loop.
			while (metadataStructureOption != null)
			{
				// A single update region is held open across every assignment below. Each setter
				// opens its own region inside this one, so they nest within one outer scope. The
				// using block closes the region even if a setter throws partway through.
				using (IDisposable disposable = base.GetUpdateRegion())
				{
					// The base state is copied first, before any of this class's properties.
					// Moving it after the property copies would change the order in which changes
					// are reported.
					base.Assign(source);
					this.ShowFields = metadataStructureOption.ShowFields;
					// This copies the ImageList reference, not the images, so both instances then
					// share one list. Copying the indexes below without the list would point them
					// at images in a different list.
					this.ImageList = metadataStructureOption.ImageList;
					this.UserTableImageIndex = metadataStructureOption.UserTableImageIndex;
					this.UserViewImageIndex = metadataStructureOption.UserViewImageIndex;
					this.UserProcedureImageIndex = metadataStructureOption.UserProcedureImageIndex;
					this.UserSynonymImageIndex = metadataStructureOption.UserSynonymImageIndex;
					this.SystemTableImageIndex = metadataStructureOption.SystemTableImageIndex;
					this.SystemViewImageIndex = metadataStructureOption.SystemViewImageIndex;
					this.SystemProcedureImageIndex = metadataStructureOption.SystemProcedureImageIndex;
					this.SystemSynonymImageIndex = metadataStructureOption.SystemSynonymImageIndex;
					this.ServerImageIndex = metadataStructureOption.ServerImageIndex;
					this.DatabaseImageIndex = metadataStructureOption.DatabaseImageIndex;
					this.SchemaImageIndex = metadataStructureOption.SchemaImageIndex;
					this.PackageImageIndex = metadataStructureOption.PackageImageIndex;
					this.FolderImageIndex = metadataStructureOption.FolderImageIndex;
					this.FieldImageIndex = metadataStructureOption.FieldImageIndex;
					this.PrimaryKeyImageIndex = metadataStructureOption.PrimaryKeyImageIndex;
					this.ParameterImageIndex = metadataStructureOption.ParameterImageIndex;
					this.ForeignKeyImageIndex = metadataStructureOption.ForeignKeyImageIndex;
					this.VirtualObjectImageIndex = metadataStructureOption.VirtualObjectImageIndex;
					this.VirtualFieldImageIndex = metadataStructureOption.VirtualFieldImageIndex;
					this.TablesFolderText = metadataStructureOption.TablesFolderText;
					this.ViewsFolderText = metadataStructureOption.ViewsFolderText;
					this.ProceduresFolderText = metadataStructureOption.ProceduresFolderText;
					this.SynonymsFolderText = metadataStructureOption.SynonymsFolderText;
					// The four grouping flags are copied last. Each one still goes through its
					// setter, so only flags that differ from the current value report a change.
					this.GroupByServers = metadataStructureOption.GroupByServers;
					this.GroupByDatabases = metadataStructureOption.GroupByDatabases;
					this.GroupBySchemas = metadataStructureOption.GroupBySchemas;
					this.GroupByTypes = metadataStructureOption.GroupByTypes;
				}
				return;
			}
			// This is reached only when the source is not a MetadataStructureOptions, including
			// when it is null.
			base.Assign(source);
		}

		private bool showFields = true;

		/// <summary>
		/// The field starts as the shared default list, while the attribute on ImageList declares
		/// null as its default.
		/// </summary>
		private ImageList treeImageList = QueryBuilder.DefaultImageList;

		/// <summary>
		/// The user and system kinds of tables, views, procedures and synonyms start with the same
		/// indexes (5 to 8), so both kinds look alike until one is changed.
		/// </summary>
		private int userTableImageIndex = 5;

		private int userViewImageIndex = 6;

		private int userProcedureImageIndex = 7;

		private int userSynonymImageIndex = 8;

		private int systemTableImageIndex = 5;

		private int systemViewImageIndex = 6;

		private int systemProcedureImageIndex = 7;

		private int systemSynonymImageIndex = 8;

		private int serverImageIndex = 1;

		private int databaseImageIndex = 2;

		private int schemaImageIndex = 3;

		private int packageImageIndex = 4;

		private int folderImageIndex = 13;

		/// <summary>
		/// Fields and parameters both start at index 11, so they share an icon by default.
		/// </summary>
		private int fieldImageIndex = 11;

		private int primaryKeyImageIndex = 10;

		private int parameterImageIndex = 11;

		private int foreignKeyImageIndex = 9;

		private int virtualObjectImageIndex = 15;

		private int virtualFieldImageIndex = 16;

		/// <summary>
		/// Each field initializer matches the DefaultValue attribute on its property. Changing one
		/// without the other makes the designer treat the initial value as non-default.
		/// </summary>
		private string tablesFolderText = "";

		private string viewsFolderText = "";

		private string proceduresFolderText = "";

		private string synonymsFolderText = "";

		private bool groupByServers = true;

		private bool groupByDatabases = true;

		private bool groupBySchemas = true;
	}
}
