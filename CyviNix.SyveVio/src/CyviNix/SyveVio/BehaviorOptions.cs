using System.ComponentModel;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Specifies behavior of query builder during query construction process.
	/// </summary>
	/// <remarks>
	/// Contains such properties as <b>AddLinkedObjects</b>, <b>CreateColumnAliasesFromAltNames</b>, <b>CreateLinksFromForeignKeys</b> and other properties that specify rules of metadata objects creation and column properties generation.
	/// </remarks>
	public class BehaviorOptions : UpdatablePersistent
	{
		public BehaviorOptions(UpdatablePersistent parent)
			: base(parent)
		{
		}

		bool FCreateColumnAliasesFromAltNames;
		bool FCreateLinksFromForeignKeys = true;
		LinkManipulations FLinkManipulations;
		bool FNotifyOnLinksCreatedAutomatically;
		bool FAddLinkedObjects;
		bool FDeleteUnusedObjects;
		bool FAllowSleepMode;
		bool FLoadJoinsFromWhereClause = true;
		bool FParsingErrorOnUnknownObjects;
		bool FCreateLinksByIdenticalFieldNames;
		bool FCreateWhereJoinsByDefault;
		QueryPart FFilterTabsByActiveQueryPart;
		bool FUseAltNames = true;
		bool FResolveColumnNamingConflictsAutomatically = true;

		#region Properties

		/// <summary>
		/// Gets or sets a value indicating whether to create object alias from column aliases.
		/// </summary>
		[DefaultValue(false)]
		public bool CreateColumnAliasesFromAltNames
		{
			get { return FCreateColumnAliasesFromAltNames; }
			set
			{
				if (FCreateColumnAliasesFromAltNames == value)
					return;

				FCreateColumnAliasesFromAltNames = value;

				NotifyUpdated();
			}
		}

		/// <summary>
		/// Gets or sets a value specifying whether an operator can manipulate links (add, change and delete).
		/// </summary>
		/// <remarks>
		/// This property is similar to the <see cref="CyviNix.SyveVio.QueryBuilder.ReadOnly" qualifyHint="false"/> property.
		/// </remarks>
		[DefaultValue(LinkManipulations.Allow)]
		public LinkManipulations LinkManipulations
		{
			get { return FLinkManipulations; }
			set
			{
				if (FLinkManipulations == value)
					return;

				FLinkManipulations = value;

				NotifyUpdated();

			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether to create links from foreign keys.
		/// </summary>
		[DefaultValue(true)]
		public bool CreateLinksFromForeignKeys
		{
			get { return FCreateLinksFromForeignKeys; }
			set
			{
				if (FCreateLinksFromForeignKeys == value)
					return;

				FCreateLinksFromForeignKeys = value;

				NotifyUpdated();

			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether LinksChanged event would be fired if library automatically changes, creates or removes one or more join object.
		/// </summary>
		[DefaultValue(false)]
		public bool NotifyOnLinksCreatedAutomatically
		{
			get { return FNotifyOnLinksCreatedAutomatically; }
			set
			{
				if (FNotifyOnLinksCreatedAutomatically == value)
					return;

				FNotifyOnLinksCreatedAutomatically = value;

				NotifyUpdated();

			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether to add linked objects automatically.
		/// </summary>
		[DefaultValue(false)]
		public bool AddLinkedObjects
		{
			get { return FAddLinkedObjects; }
			set
			{
				if (FAddLinkedObjects == value)
					return;

				FAddLinkedObjects = value;

				NotifyUpdated();

			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether automatically delete objects that are no longer used in a query.
		/// </summary>
		[DefaultValue(false)]
		public bool DeleteUnusedObjects
		{
			get { return FDeleteUnusedObjects; }
			set
			{
				if (FDeleteUnusedObjects == value)
					return;

				FDeleteUnusedObjects = value;

				NotifyUpdated();

			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether query parsing suspends the query builder control.
		/// </summary>
		/// <remarks>
		/// On Windows operating systems that version 6 of the common controls is in action (XP, Vista etc.) visual artifacts may appear when using some features of query manipulation. The <b>AllowSleepMode</b> property enables or disables suspension of the control while parsing a query.
		/// <para>Using this property may increase parsing speed on some versions of the common controls but make some negative consequences related to handling of colors, themes and visual styles. Colors may look differently in different versions of operating systems after the parsing.</para>
		/// </remarks>
		[DefaultValue(false)]
		public bool AllowSleepMode
		{
			get { return FAllowSleepMode; }
			set
			{
				if (FAllowSleepMode == value)
					return;

				FAllowSleepMode = value;

				NotifyUpdated();

			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether to load joins from WHERE clause.
		/// </summary>
		/// <remarks>If load joins from WHERE clause is disabled, the “join” conditions will be loaded as filters.</remarks>
		[System.ComponentModel.DefaultValue(true)]
		public bool LoadJoinsFromWhereClause
		{
			get { return FLoadJoinsFromWhereClause; }
			set
			{
				if (FLoadJoinsFromWhereClause == value)
					return;

				FLoadJoinsFromWhereClause = value;

				NotifyUpdated();
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether to generate exception when metadata object cannot be resolved.
		/// </summary>
		[DefaultValue(false)]
		public bool ParsingErrorOnUnknownObjects
		{
			get { return FParsingErrorOnUnknownObjects; }
			set
			{
				if (FParsingErrorOnUnknownObjects == value)
					return;

				FParsingErrorOnUnknownObjects = value;

				NotifyUpdated();

			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether to create links by identical field names automatically.
		/// </summary>
		[DefaultValue(false)]
		public bool CreateLinksByIdenticalFieldNames
		{
			get { return FCreateLinksByIdenticalFieldNames; }
			set
			{
				if (FCreateLinksByIdenticalFieldNames == value)
					return;

				FCreateLinksByIdenticalFieldNames = value;

				NotifyUpdated();

			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the linked objects are created as “WHERE join” by default.
		/// </summary>
		/// <remarks>
		/// <para>The <b>CreateWhereJoinsByDefault</b> property determines how linked objects will be created by default:</para>
		/// <list type="bullet">
		///	<item>True – objects are linked as “where joins”.</item>
		///	<item>False – objects are linked as “inner joins”.</item>
		/// </list>
		/// <para>Note that “where joins” linkage is available only if LoadJoinsFromWhereClause the option is set.</para>
		/// </remarks>
		[DefaultValue(false)]
		public bool CreateWhereJoinsByDefault
		{
			get { return FCreateWhereJoinsByDefault; }
			set
			{
				if (FCreateWhereJoinsByDefault == value)
					return;

				FCreateWhereJoinsByDefault = value;

				NotifyUpdated();
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether to show the objects that belongs to the particular part of SQL statement.
		/// </summary>
		[DefaultValue(QueryPart.Query)]
		public QueryPart FilterTabsByActiveQueryPart
		{
			get { return FFilterTabsByActiveQueryPart; }
			set
			{
				if (FFilterTabsByActiveQueryPart == value)
					return;

				FFilterTabsByActiveQueryPart = value;

				NotifyUpdated();
			}
		}

		/// <summary>
		/// Gets or sets a value specifying whether the library will use fields alias names from metadata to generate column aliases.
		/// </summary>
		[DefaultValue(true)]
		public bool UseAltNames
		{
			get
			{
				return FUseAltNames;
			}
			set
			{
				if (FUseAltNames != value)
					using (new UpdateRegion(this))
					{
						FUseAltNames = value;
						NotifyUpdated();
					}
			}
		}


		/// <summary>
		/// Gets or sets the value indicating whether library need to resolve column naming conflicts automatically, rename columns to be unique.
		/// </summary>
		[DefaultValue(true)]
		public bool ResolveColumnNamingConflictsAutomatically
		{
			get
			{
				return FResolveColumnNamingConflictsAutomatically;
			}
			set
			{
				if (FResolveColumnNamingConflictsAutomatically != value)
					using (new UpdateRegion(this))
					{
						FResolveColumnNamingConflictsAutomatically = value;
						NotifyUpdated();
					}
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Assings a source object to the current object.
		/// </summary>
		/// <param name="source">Object to be assigned to the current object.</param>
		public override void Assign(object source)
		{
			BehaviorOptions otherOptions = source as BehaviorOptions;

			if (otherOptions != null)
			{
				using (new UpdateRegion(this))
				{
					CreateColumnAliasesFromAltNames = otherOptions.CreateColumnAliasesFromAltNames;
					this.LinkManipulations = otherOptions.LinkManipulations;
					CreateLinksFromForeignKeys = otherOptions.CreateLinksFromForeignKeys;
					NotifyOnLinksCreatedAutomatically = otherOptions.NotifyOnLinksCreatedAutomatically;
					AddLinkedObjects = otherOptions.AddLinkedObjects;
					DeleteUnusedObjects = otherOptions.DeleteUnusedObjects;
					AllowSleepMode = otherOptions.AllowSleepMode;
					LoadJoinsFromWhereClause = otherOptions.LoadJoinsFromWhereClause;
					ParsingErrorOnUnknownObjects = otherOptions.ParsingErrorOnUnknownObjects;
					CreateLinksByIdenticalFieldNames = otherOptions.CreateLinksByIdenticalFieldNames;
					CreateWhereJoinsByDefault = otherOptions.CreateWhereJoinsByDefault;
					FilterTabsByActiveQueryPart = otherOptions.FilterTabsByActiveQueryPart;
					UseAltNames = otherOptions.UseAltNames;
					ResolveColumnNamingConflictsAutomatically = otherOptions.ResolveColumnNamingConflictsAutomatically;
				}

				return;
			}

			base.Assign(source);
		}

		#endregion
	}
}
