/*
 * Shows the objects of a metadata container in up to four tabbed lists (tables, views, procedures,
 * synonyms), narrowed by an owner combobox, and adds the chosen objects to the query builder's
 * active union subquery. The constructor builds the controls, applies the form options and wires
 * the events. Each time the form becomes visible it reapplies the options, rebuilds the owner list
 * and refills the lists. When it is hidden it writes its size back to the options. Combobox index
 * 0 means all objects, and index n stands for ownerList[n-1], so that list and the combobox items
 * must stay in step.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

using System.Drawing.Design;


namespace CyviNix.SyveVio
{
	#region Class DevExpressAddObjectForm

	/// <summary>
	/// Represents a dialog form providing a DevExpress custom control for creating
	/// <see cref="MetadataObject"/> instances to add to the specified <see cref="QueryBuilder"/> object.
	/// </summary>
	[Browsable(false)]
	public sealed class DevExpressAddObjectForm : DevExpress.XtraEditors.XtraForm, IAddObjectForm
	{
		/// <summary>
		/// Source of the form options, tree options, SQL context and the active subquery that
		/// objects are added to.
		/// </summary>
		readonly QueryBuilder _queryBuilder;
		QueryBuilder queryBuilder
		{
			get
			{
				return _queryBuilder;
			}
		}
		/// <summary>
		/// Every refresh reads this container, both for the owner names and for the objects shown
		/// in the lists.
		/// </summary>
		readonly MetadataContainer _metadataContainer;
		MetadataContainer metadataContainer
		{
			get
			{
				return _metadataContainer;
			}
		}

		/// <summary>
		/// Holds distinct, sorted owner names as clones. Combobox item i+1 displays ownerList[i].
		/// It is rebuilt by InitOwnersCombobox and read by GetSelectedOwnerName.
		/// </summary>
		readonly ArrayList ownerList = new ArrayList();

		DevExpress.XtraEditors.PanelControl panelMain;
		DevExpress.XtraEditors.LabelControl captionLabel;
		/// <summary>
		/// Taken once in the constructor. Updated is subscribed and unsubscribed through this same
		/// reference, which keeps the pair matched.
		/// </summary>
		readonly AddObjectFormOptions addObjectBuilderFormOptions;
		DevExpress.XtraEditors.LabelControl basicSelLabel;
		DevExpress.XtraEditors.ComboBoxEdit ownersCombobox;
		DevExpress.XtraEditors.SimpleButton addButton;
		DevExpress.XtraEditors.SimpleButton closeButton;
		DevExpress.XtraTab.XtraTabControl tabControl;
		DevExpress.XtraTab.XtraTabPage tablesTabPage;
		DevExpress.XtraTab.XtraTabPage viewsTabPage;
		DevExpress.XtraTab.XtraTabPage functionTabPage;
		DevExpress.XtraTab.XtraTabPage synonymsTabPage;
		DevExpress.XtraEditors.ImageListBoxControl tableListBoxControl;
		DevExpress.XtraEditors.ImageListBoxControl viewListBoxControl;
		DevExpress.XtraEditors.ImageListBoxControl procListBoxControl;
		DevExpress.XtraEditors.ImageListBoxControl synonymsListBoxControl;
		readonly IContainer components;
		DevExpress.XtraEditors.PanelControl panelButtons;
		DevExpress.XtraEditors.PanelControl panelControls;

		/// <param name="queryBuilder">parent <see cref="QueryBuilder"/> object.</param>
		/// <param name="metadataContainer">The container with metadata objects to show in the custom control.</param>
		public DevExpressAddObjectForm(QueryBuilder queryBuilder, MetadataContainer metadataContainer)
		{
			_queryBuilder = queryBuilder;
			_metadataContainer = metadataContainer;
			addObjectBuilderFormOptions = queryBuilder.AddObjectFormOptions;

			// Must run before anything below, because the option, caption and event code all use
			// controls created here.
			InitializeComponent();

			ApplyAddObjectBuilderOptions();
			tabControl.SelectedTabPage = this.tablesTabPage;

			this.VisibleChanged += VisibleChangedHandler;

			this.ownersCombobox.SelectedIndexChanged += OwnersCombobox_SelectedIndexChanged;

			this.tableListBoxControl.DoubleClick += ListBox_DoubleClick;
			this.viewListBoxControl.DoubleClick += ListBox_DoubleClick;
			this.procListBoxControl.DoubleClick += ListBox_DoubleClick;
			this.synonymsListBoxControl.DoubleClick += ListBox_DoubleClick;

			this.addButton.Click += AddButton_Click;
			this.closeButton.Click += CloseButton_Click;
			// Application.Idle is a static event, so this subscription keeps the form referenced
			// until Dispose removes it.
			Application.Idle += OnIdle;

			// Localization runs first, so a non-empty custom node text from MetadataTreeOptions
			// replaces the localized tab caption.
			Helpers.Localizer.LocalizeForm(this);

			if(!String.IsNullOrEmpty(this.queryBuilder.MetadataTreeOptions.TablesNodeText))
				this.tablesTabPage.Text = this.queryBuilder.MetadataTreeOptions.TablesNodeText;

			if(!String.IsNullOrEmpty(this.queryBuilder.MetadataTreeOptions.ViewsNodeText))
				this.viewsTabPage.Text = this.queryBuilder.MetadataTreeOptions.ViewsNodeText;

			if(!String.IsNullOrEmpty(this.queryBuilder.MetadataTreeOptions.ProceduresNodeText))
				this.functionTabPage.Text = this.queryBuilder.MetadataTreeOptions.ProceduresNodeText;

			if(!String.IsNullOrEmpty(this.queryBuilder.MetadataTreeOptions.SynonymsNodeText))
				this.synonymsTabPage.Text = this.queryBuilder.MetadataTreeOptions.SynonymsNodeText;

			// Reapplies the layout and tab options while the form is open, whenever the options
			// object reports a change.
			addObjectBuilderFormOptions.Updated += addObjectBuilderFormOptions_Updated;
		}

		/// <exclude/>
		protected override void Dispose(bool disposing)
		{
			// Each subscription made in the constructor is removed here. The static Idle handler
			// in particular would otherwise keep running against a disposed form.
			Application.Idle -= OnIdle;

			this.VisibleChanged -= VisibleChangedHandler;

			addObjectBuilderFormOptions.Updated -= addObjectBuilderFormOptions_Updated;

			this.ownersCombobox.SelectedIndexChanged -= OwnersCombobox_SelectedIndexChanged;

			this.tableListBoxControl.DoubleClick -= ListBox_DoubleClick;
			this.viewListBoxControl.DoubleClick -= ListBox_DoubleClick;
			this.procListBoxControl.DoubleClick -= ListBox_DoubleClick;
			this.synonymsListBoxControl.DoubleClick -= ListBox_DoubleClick;

			this.addButton.Click -= AddButton_Click;
			this.closeButton.Click -= CloseButton_Click;

			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		void CloseButton_Click(object sender, EventArgs e)
		{
			Close();
		}

		void AddButton_Click(object sender, EventArgs e)
		{
			// Nothing is added when there is no active subquery or it has no active union
			// subquery. Selections are processed in a fixed order: tables, views, procedures,
			// synonyms.
			var subQuery = queryBuilder.ActiveSubQuery;

			if (subQuery != null)
			{
				if (queryBuilder.ActiveSubQuery.ActiveUnionSubquery == null)
					return;

				foreach (DevExpress.XtraEditors.Controls.ImageListBoxItem item in tableListBoxControl.SelectedItems)
				{
					// Each list item's Value is the TextAndObject built in
					// FillListWithMetadataObjects, and its obj is the MetadataObject.
					var t = (MetadataObject)((TextAndObject)(item.Value)).obj;

					// When relation links are enabled, the object returned by AddObject is passed
					// on so foreign-key links are created for it.
					if (queryBuilder.LinkOptions.CreateLinksFromRelations)
						queryBuilder.ActiveSubQuery.ActiveUnionSubquery.AddFKLinksForObject(queryBuilder.ActiveSubQuery.ActiveUnionSubquery.AddObject(t.FullName));
					else
						queryBuilder.ActiveSubQuery.ActiveUnionSubquery.AddObject(t.FullName);
				}

				foreach (DevExpress.XtraEditors.Controls.ImageListBoxItem item in viewListBoxControl.SelectedItems)
				{
					var t = (MetadataObject)((TextAndObject)(item.Value)).obj;

					queryBuilder.ActiveSubQuery.ActiveUnionSubquery.AddObject(t.FullName);
				}

				foreach (DevExpress.XtraEditors.Controls.ImageListBoxItem item in procListBoxControl.SelectedItems)
				{
					var t = (MetadataObject)((TextAndObject)(item.Value)).obj;

					// Procedures go in as stored procedures, labelled with the list item's text
					// followed by Resources.strResultSet.
					queryBuilder.ActiveSubQuery.ActiveUnionSubquery.AddStoredProc(t.FullName.QualifiedName, item + " " + Resources.strResultSet);
				}

				foreach (DevExpress.XtraEditors.Controls.ImageListBoxItem item in synonymsListBoxControl.SelectedItems)
				{
					var t = (MetadataObject)((TextAndObject)(item.Value)).obj;

					queryBuilder.ActiveSubQuery.ActiveUnionSubquery.AddObject(t.FullName);
				}
			}
		}

		/// <summary>
		/// Copies the position, minimum size, size and images from the options onto the form. It
		/// then adds or removes each tab according to its Show flag. A tab that is added back is
		/// appended after the tabs already present.
		/// </summary>
		void ApplyAddObjectBuilderOptions()
		{
			AddObjectFormOptions addObjectBuilderOptions = queryBuilder.AddObjectFormOptions;

			StartPosition = addObjectBuilderOptions.Position;
			MinimumSize = addObjectBuilderOptions.MinimumSize;
			Width = addObjectBuilderOptions.Width;
			Height = addObjectBuilderOptions.Height;

			this.tabControl.Images = addObjectBuilderOptions.ImageListSmall;

			this.tablesTabPage.ImageIndex = addObjectBuilderOptions.ImageIndexTables;
			this.viewsTabPage.ImageIndex = addObjectBuilderOptions.ImageIndexViews;
			this.functionTabPage.ImageIndex = addObjectBuilderOptions.ImageIndexProcs;
			this.synonymsTabPage.ImageIndex = addObjectBuilderOptions.ImageIndexSynonyms;

			if (addObjectBuilderOptions.ShowTables)
			{
				if (!this.tabControl.TabPages.Contains(this.tablesTabPage))
					this.tabControl.TabPages.Add(this.tablesTabPage);

				this.tableListBoxControl.ImageList = addObjectBuilderOptions.ImageListSmall;

				// Items already in the list get their image index reset, because the image list or
				// the indices may have changed.
				for (var i = 0; i < this.tableListBoxControl.Items.Count; i++)
					this.tableListBoxControl.Items[i].ImageIndex = addObjectBuilderOptions.ImageIndexTables;
			}
			else
				this.tabControl.TabPages.Remove(this.tablesTabPage);

			if (addObjectBuilderOptions.ShowViews)
			{
				if (!this.tabControl.TabPages.Contains(this.viewsTabPage))
					this.tabControl.TabPages.Add(this.viewsTabPage);

				this.viewListBoxControl.ImageList = addObjectBuilderOptions.ImageListSmall;

				for (var i = 0; i < this.viewListBoxControl.Items.Count; i++)
					this.viewListBoxControl.Items[i].ImageIndex = addObjectBuilderOptions.ImageIndexViews;
			}
			else
				this.tabControl.TabPages.Remove(this.viewsTabPage);

			if (addObjectBuilderOptions.ShowProcedures)
			{
				if (!this.tabControl.TabPages.Contains(this.functionTabPage))
					this.tabControl.TabPages.Add(this.functionTabPage);

				this.procListBoxControl.ImageList = addObjectBuilderOptions.ImageListSmall;

				for (var i = 0; i < this.procListBoxControl.Items.Count; i++)
					this.procListBoxControl.Items[i].ImageIndex = addObjectBuilderOptions.ImageIndexProcs;
			}
			else
				this.tabControl.TabPages.Remove(this.functionTabPage);

			if (addObjectBuilderOptions.ShowSynonyms)
			{
				if (!this.tabControl.TabPages.Contains(this.synonymsTabPage))
					this.tabControl.TabPages.Add(this.synonymsTabPage);

				this.synonymsListBoxControl.ImageList = addObjectBuilderOptions.ImageListSmall;

				for (var i = 0; i < this.synonymsListBoxControl.Items.Count; i++)
					this.synonymsListBoxControl.Items[i].ImageIndex = addObjectBuilderOptions.ImageIndexSynonyms;
			}
			else
				this.tabControl.TabPages.Remove(this.synonymsTabPage);
		}

		/// <summary>
		/// Polled whenever the application goes idle. Add is enabled when the selection counts of
		/// all four lists sum to more than zero; for example, 0+2+0+0 gives 2, so the button is
		/// enabled.
		/// </summary>
		void OnIdle(object sender, EventArgs e)
		{
			this.addButton.Enabled = (
				this.tableListBoxControl.SelectedIndices.Count +
				this.viewListBoxControl.SelectedIndices.Count +
				this.procListBoxControl.SelectedIndices.Count +
				this.synonymsListBoxControl.SelectedIndices.Count) > 0;
		}

		/// <summary>
		/// Acts on the item under the mouse pointer, not on the current selection. IndexFromPoint
		/// gives -1 over empty space, and then nothing is added.
		/// </summary>
		void ListBox_DoubleClick(object sender, EventArgs e)
		{
			DevExpress.XtraEditors.ImageListBoxControl listBox = (DevExpress.XtraEditors.ImageListBoxControl)sender;

			MetadataObject metadataObject = null;
			int selectedIndex = listBox.IndexFromPoint(
				listBox.PointToClient(Control.MousePosition));

			if (selectedIndex >= 0)
				metadataObject = (MetadataObject)((TextAndObject)(listBox.Items[selectedIndex].Value)).obj;

			if (metadataObject != null)
				if (queryBuilder.ActiveSubQuery != null && queryBuilder.ActiveSubQuery.ActiveUnionSubquery != null)
				{
					// Tables honour the relation-link option, procedures become stored procedures,
					// and views and synonyms are added as plain objects.
					if (listBox == tableListBoxControl)
					{
						if (queryBuilder.LinkOptions.CreateLinksFromRelations)
							queryBuilder.ActiveSubQuery.ActiveUnionSubquery.AddFKLinksForObject(queryBuilder.ActiveSubQuery.ActiveUnionSubquery.AddObject(metadataObject.FullName));
						else
							queryBuilder.ActiveSubQuery.ActiveUnionSubquery.AddObject(metadataObject.FullName);
					}
					else
						if (listBox == procListBoxControl)
						queryBuilder.ActiveSubQuery.ActiveUnionSubquery.AddStoredProc(metadataObject.FullName.QualifiedName, listBox.SelectedValue + " " + Resources.strResultSet);
					else
						queryBuilder.ActiveSubQuery.ActiveUnionSubquery.AddObject(metadataObject.FullName);
				}
		}

		void VisibleChangedHandler(object sender, EventArgs e)
		{
			// The order matters. Options decide which tabs exist, the owner combobox then sets the
			// filter, and the refresh reads both.
			if (Visible)
			{
				ApplyAddObjectBuilderOptions();
				InitOwnersCombobox();
				RefreshCustomControl();
			}
			else
				UpdateAddObjectBuilderFormOptions();
		}

		/// <summary>
		/// BeginUpdate/EndUpdate groups both size changes into one update, and the finally block
		/// ends the update even if a setter throws. Only values that differ are assigned.
		/// </summary>
		void UpdateAddObjectBuilderFormOptions()
		{
			var options = queryBuilder.AddObjectFormOptions;

			options.BeginUpdate();

			try
			{
				if (options.Width != Width)
					options.Width = Width;

				if (options.Height != Height)
					options.Height = Height;
			}
			finally
			{
				options.EndUpdate();
			}
		}

		// returns -1 or index number found in list
		int FindOwner(IList ownerList, SQLQualifiedName ownerName)
		{
			// A linear search using the SQL context's name equality. It returns the first matching
			// index, or -1 when none matches, including for an empty list.
			for (int i = 0; i < ownerList.Count; i++)
				if (ownerName.SQLContext.IsQualifiedNamesEqual(ownerName, (SQLQualifiedName)ownerList[i]))
					return i;

			return -1;
		}

		void InitOwnersCombobox()
		{
			// The handler is detached so that clearing, refilling and reselecting do not trigger a
			// refresh each time. The finally block reattaches it.
			ownersCombobox.SelectedIndexChanged -= OwnersCombobox_SelectedIndexChanged;

			// Captured before the list is cleared. The reference stays usable, so it can be looked
			// up in the rebuilt list to restore the selection.
			var startOwnerName = GetSelectedOwnerName();

			try
			{
				ownerList.Clear();

				// One scratch name is reused for every item. Only clones go into the list, so
				// later changes to the scratch name leave stored entries unchanged.
				var ownerName = new SQLQualifiedName(queryBuilder.SQLContext);

				for (var i = 0; i < metadataContainer.Count; i++)
				{
					var mdItem = metadataContainer[i];

					ownerName.Clear();

					// Two candidates are taken for each item: the database part with any DB link,
					// then the same name with the schema appended. Each is added only if it is
					// non-empty and not already listed. For example, database D with schema S
					// yields "D" and "D.S".
					ownerName.Assign(mdItem.Database);
					ownerName.DBLink = null;

					if (mdItem.DBLink.Count > 0)
						ownerName.DBLink = mdItem.DBLink.Clone(ownerName.SQLContext);

					if (ownerName.Count > 0 && FindOwner(ownerList, ownerName) == -1)
						ownerList.Add(ownerName.Clone(queryBuilder.SQLContext));

					if (!String.IsNullOrEmpty(mdItem.Schema.Token))
						ownerName.AddName((AstToken)mdItem.Schema.Clone(queryBuilder.SQLContext));

					if (ownerName.Count > 0 && FindOwner(ownerList, ownerName) == -1)
						ownerList.Add(ownerName.Clone(queryBuilder.SQLContext));
				}

				// Sorting happens before the combobox is filled, so that item i+1 matches
				// ownerList[i].
				this.ownerList.Sort(new CompareSQLQualifiedNames());

				this.ownersCombobox.Properties.Items.Clear();

				// add *All Objects*
				ownersCombobox.Properties.Items.Add(Helpers.Localizer.GetString("strAllObjects" , Helpers.strAllObjects));

				// fill the ownersCombobox list
				for (var i = 0; i < this.ownerList.Count; i++)
					ownersCombobox.Properties.Items.Add(((SQLQualifiedName)this.ownerList[i]).QualifiedNameWithoutQuotes);

				// The combobox is enabled only when at least one owner entry exists and its text
				// is non-empty.
				ownersCombobox.Enabled = IsCBOwner0Selected();

				// restore selected owner
				var index = 0;

				// A previous owner found at list index i is reselected at combobox index i+1. If
				// it is not found, or there was none, "All Objects" at index 0 is selected.
				if (startOwnerName != null)
				{
					index = FindOwner(ownerList, startOwnerName);
					if (index == -1)
						index = 0;
					else
						index++;
				}

				if (index < ownersCombobox.Properties.Items.Count)
					ownersCombobox.SelectedIndex = index;
			}
			finally
			{
				ownersCombobox.SelectedIndexChanged += OwnersCombobox_SelectedIndexChanged;
			}
		}

		/// <summary>
		/// True for any selection other than "All Objects", including -1 (no selection).
		/// </summary>
		bool IsOwnersCBEnabled()
		{
			return ownersCombobox.SelectedIndex != 0;
		}

		/// <summary>
		/// Decides whether an object's full name belongs to the selected owner; "All Objects"
		/// accepts everything. If no owner resolves, only one-part names without a DB link pass.
		/// Otherwise both names must have a DB link or both lack one. When both have one, the links
		/// must compare equal, and then the name must start with the owner; for example, owner D.S
		/// accepts D.S.T.
		/// </summary>
		bool IsDBLinkEqualsTo(SQLQualifiedName startOwner)
		{
			bool isEqual = IsOwnersCBEnabled();

			if (isEqual)
			{
				var selectedOwnerName = GetSelectedOwnerName();

				if (selectedOwnerName != null)
				{
					if ((selectedOwnerName.DBLink != null && startOwner.DBLink == null) ||
					   (selectedOwnerName.DBLink == null && startOwner.DBLink != null)
					   )
						isEqual = false;
					else
						if (selectedOwnerName.DBLink != null && startOwner.DBLink != null)
					{
						isEqual = selectedOwnerName.SQLContext.CompareQualifiedNames(selectedOwnerName.DBLink, startOwner.DBLink) == 0;

						if (isEqual)
							isEqual = startOwner.StartsWith(selectedOwnerName);
					}
					else
						isEqual = startOwner.StartsWith(selectedOwnerName);
				}
				else
					isEqual = startOwner.Count == 1 && startOwner.DBLink == null;
			}
			else
				isEqual = true;

			return isEqual;
		}

		/// <summary>
		/// Refills one list from the shared sorted list. Objects are skipped if they are invisible,
		/// hidden by the user/system flags for this type, not of the type or a subclass of it, or
		/// outside the selected owner. Any other type falls back to the table flags.
		/// </summary>
		void FillListWithMetadataObjects(IList<MetadataObject> objectList, DevExpress.XtraEditors.BaseImageListBoxControl listBox,
			Type typeInstance, int imageIndex)
		{
			listBox.BeginUpdate();

			try
			{
				listBox.Items.Clear();

				bool showUserType, showSystemType;

				if (typeInstance == typeof(MetadataTable))
				{
					showUserType = queryBuilder.MetadataTreeOptions.ShowUserTables;
					showSystemType = queryBuilder.MetadataTreeOptions.ShowSystemTables;
				}
				else
					if (typeInstance == typeof(MetadataView))
				{
					showUserType = queryBuilder.MetadataTreeOptions.ShowUserViews;
					showSystemType = queryBuilder.MetadataTreeOptions.ShowSystemViews;
				}
				else
					if (typeInstance == typeof(MetadataProcedure))
				{
					showUserType = queryBuilder.MetadataTreeOptions.ShowUserProcedures;
					showSystemType = queryBuilder.MetadataTreeOptions.ShowSystemProcedures;
				}
				else
						if (typeInstance == typeof(MetadataSynonym))
				{
					showUserType = queryBuilder.MetadataTreeOptions.ShowUserSynonyms;
					showSystemType = queryBuilder.MetadataTreeOptions.ShowSystemSynonyms;
				}
				else
				{
					showUserType = queryBuilder.MetadataTreeOptions.ShowUserTables;
					showSystemType = queryBuilder.MetadataTreeOptions.ShowSystemTables;
				}

				for (var i = 0; i < objectList.Count; i++)
				{
					MetadataObject metadataObject = objectList[i];

					if (!metadataObject.Visible)
						continue;

					if (metadataObject.System && showSystemType == false || !metadataObject.System && showUserType == false) continue;

					if (metadataObject.GetType() != typeInstance && !metadataObject.GetType().IsSubclassOf(typeInstance))
						continue;

					if (!IsDBLinkEqualsTo(metadataObject.FullName))
						continue;

					// Two names are built: one with the builder's prefix skipping applied, and one
					// with no skipping. Both are disposed in the finally blocks.
					var fullName = metadataObject.GetNameAsObject(true, true, true, queryBuilder.ObjectPrefixSkipping);
					try
					{
						var name = metadataObject.GetNameAsObject(true, true, true, ObjectPrefixSkippingEnum.SkipNone);
						try
						{
							var startOwner = GetSelectedOwnerName();
							if (startOwner != null)
							{
								// the List is introduced and owner is selected
								// remove owner from object names

								for (var i2 = 0; i2 < startOwner.Count; i2++)
									name.RemoveFirstPrefix();

								if (startOwner.DBLink != null)
									name.DBLink = null;
							}

							var item = new TextAndObject(null, metadataObject);

							// AltName wins if set. Otherwise the name with fewer parts is shown,
							// with fullName preferred on a tie. For example, D.S.T under owner D.S
							// shows "T" if fullName still has 3 parts.
							if (!string.IsNullOrEmpty(metadataObject.AltName))
								item.text = metadataObject.AltName;
							else
							if (fullName.Count <= name.Count)
								item.text = fullName.QualifiedNameWithoutQuotes;
							else
								item.text = name.QualifiedNameWithoutQuotes;

							listBox.Items.Add(new DevExpress.XtraEditors.Controls.ImageListBoxItem(item, imageIndex));
						}
						finally
						{
							name.Dispose();
						}
					}
					finally
					{
						fullName.Dispose();
					}
				}
			}
			finally
			{
				listBox.EndUpdate();
				// Clearing the selection after a refill disables Add until the user picks
				// something again.
				listBox.SelectedIndex = -1;
			}
		}

		void FillObjectList(List<MetadataObject> objectList, MetadataContainer metadataContainer)
		{
			// Capacity is set to the container count first, so adding the items needs no regrowth.
			objectList.Capacity = metadataContainer.Count;

			for (var i = 0; i < metadataContainer.Count; i++)
				objectList.Add(metadataContainer[i]);
		}

		void SortObjectList(List<MetadataObject> objectList, ObjectsSortingType sortingType)
		{
			// Any sorting type not listed keeps the container order.
			switch (sortingType)
			{
				case ObjectsSortingType.SortByName:
					objectList.Sort(new SortByNameCompare());
					break;
				case ObjectsSortingType.SortByTypeAndName:
					objectList.Sort(new SortByTypeNameCompare());
					break;
				case ObjectsSortingType.SortBySchemaTypeAndName:
					objectList.Sort(new SortBySchemaTypeNameCompare());
					break;
			}
		}

		/// <summary>
		/// One list, built and sorted once, is shared by every tab's fill. Only lists whose tab is
		/// currently present are refilled.
		/// </summary>
		void RefreshCustomControl()
		{
			// create list with the right sorting

			List<MetadataObject> objectList = new List<MetadataObject>();

			FillObjectList(objectList, metadataContainer);

			SortObjectList(objectList, queryBuilder.MetadataTreeOptions.SortingType);

			if (tabControl.TabPages.Contains(tablesTabPage))
				FillListWithMetadataObjects(objectList, tableListBoxControl, typeof(MetadataTable), queryBuilder.AddObjectFormOptions.ImageIndexTables);

			if (tabControl.TabPages.Contains(viewsTabPage))
				FillListWithMetadataObjects(objectList, viewListBoxControl, typeof(MetadataView), queryBuilder.AddObjectFormOptions.ImageIndexViews);

			if (tabControl.TabPages.Contains(functionTabPage))
				FillListWithMetadataObjects(objectList, procListBoxControl, typeof(MetadataProcedure), queryBuilder.AddObjectFormOptions.ImageIndexProcs);

			if (tabControl.TabPages.Contains(synonymsTabPage))
				FillListWithMetadataObjects(objectList, synonymsListBoxControl, typeof(MetadataSynonym), queryBuilder.AddObjectFormOptions.ImageIndexSynonyms);
		}

		void OwnersCombobox_SelectedIndexChanged(object sender, EventArgs e)
		{
			RefreshCustomControl();
		}

		/// <summary>
		/// True when there is an owner entry after "All Objects" and its text is non-empty.
		/// </summary>
		bool IsCBOwner0Selected()
		{
			return ownersCombobox.Properties.Items.Count >= 2 && !String.IsNullOrEmpty((string)ownersCombobox.Properties.Items[1]);
		}

		/// <summary>
		/// Maps combobox index n &gt; 0 to ownerList[n-1]. Index 0, index -1, an index past the
		/// list, or an empty combobox (the loop never runs) all give null.
		/// </summary>
		SQLQualifiedName GetSelectedOwnerName()
		{
			var items = ownersCombobox.Properties.Items.Count;

			for (var i = 0; i < items; i++)
			{
				if (ownersCombobox.SelectedIndex > 0 && ownerList.Count >= ownersCombobox.SelectedIndex)
					return (SQLQualifiedName)ownerList[ownersCombobox.SelectedIndex - 1];
			}

			return null;
		}

		/// <summary>
		/// Lets IAddObjectForm callers reach this form as a plain WinForms Form.
		/// </summary>
		Form IAddObjectForm.GetForm()
		{
			return this;
		}

		/// <summary>
		/// Shows the form modally. VisibleChanged fires on showing, which loads the lists.
		/// </summary>
		DialogResult IAddObjectForm.ShowDialog()
		{
			return ShowDialog();
		}

		/// <summary>
		/// Reapplies only the layout, tabs and images; the lists are not refilled here.
		/// </summary>
		void addObjectBuilderFormOptions_Updated(object sender, EventArgs e)
		{
			ApplyAddObjectBuilderOptions();
		}

		#region My components

		/// <summary>
		/// Builds the controls with designer defaults. Size and position are then overridden by
		/// ApplyAddObjectBuilderOptions. Close has DialogResult Cancel and is the form's
		/// CancelButton, so Esc closes the form.
		/// </summary>
		void InitializeComponent()
		{
			this.ownersCombobox = new DevExpress.XtraEditors.ComboBoxEdit();
			this.basicSelLabel = new DevExpress.XtraEditors.LabelControl();
			this.panelButtons = new DevExpress.XtraEditors.PanelControl();
			this.addButton = new DevExpress.XtraEditors.SimpleButton();
			this.closeButton = new DevExpress.XtraEditors.SimpleButton();
			this.panelControls = new DevExpress.XtraEditors.PanelControl();
			this.tabControl = new DevExpress.XtraTab.XtraTabControl();
			this.tablesTabPage = new DevExpress.XtraTab.XtraTabPage();
			this.tableListBoxControl = new DevExpress.XtraEditors.ImageListBoxControl();
			this.viewsTabPage = new DevExpress.XtraTab.XtraTabPage();
			this.viewListBoxControl = new DevExpress.XtraEditors.ImageListBoxControl();
			this.functionTabPage = new DevExpress.XtraTab.XtraTabPage();
			this.procListBoxControl = new DevExpress.XtraEditors.ImageListBoxControl();
			this.synonymsTabPage = new DevExpress.XtraTab.XtraTabPage();
			this.synonymsListBoxControl = new DevExpress.XtraEditors.ImageListBoxControl();
			this.panelMain = new DevExpress.XtraEditors.PanelControl();
			this.captionLabel = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.ownersCombobox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelButtons)).BeginInit();
			this.panelButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControls)).BeginInit();
			this.panelControls.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
			this.tabControl.SuspendLayout();
			this.tablesTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tableListBoxControl)).BeginInit();
			this.viewsTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.viewListBoxControl)).BeginInit();
			this.functionTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.procListBoxControl)).BeginInit();
			this.synonymsTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.synonymsListBoxControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelMain)).BeginInit();
			this.panelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// ownersCombobox
			// 
			this.ownersCombobox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ownersCombobox.EditValue = "";
			this.ownersCombobox.Location = new System.Drawing.Point(202, 49);
			this.ownersCombobox.Name = "ownersCombobox";
			this.ownersCombobox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.ownersCombobox.Properties.PopupSizeable = true;
			this.ownersCombobox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.ownersCombobox.Size = new System.Drawing.Size(212, 20);
			this.ownersCombobox.TabIndex = 0;
			// 
			// basicSelLabel
			// 
			this.basicSelLabel.Appearance.Options.UseTextOptions = true;
			this.basicSelLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.basicSelLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.basicSelLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.basicSelLabel.Location = new System.Drawing.Point(12, 12);
			this.basicSelLabel.Name = "captionLabel";
			this.basicSelLabel.Size = new System.Drawing.Size(400, 33);
			this.basicSelLabel.TabIndex = 0;
			this.basicSelLabel.Text = "Show:";
			// 
			// panelButtons
			// 
			this.panelButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelButtons.Controls.Add(this.addButton);
			this.panelButtons.Controls.Add(this.closeButton);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(0, 368);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(424, 34);
			this.panelButtons.TabIndex = 2;
			// 
			// addButton
			// 
			this.addButton.Location = new System.Drawing.Point(12, 6);
			this.addButton.Name = "addButton";
			this.addButton.Size = new System.Drawing.Size(200, 23);
			this.addButton.TabIndex = 0;
			this.addButton.Text = "Add Selected Objects";
			// 
			// closeButton
			// 
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.closeButton.Location = new System.Drawing.Point(337, 6);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(75, 23);
			this.closeButton.TabIndex = 1;
			this.closeButton.Text = "Close";
			// 
			// panelControls
			// 
			this.panelControls.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControls.Controls.Add(this.tabControl);
			this.panelControls.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelControls.Location = new System.Drawing.Point(0, 79);
			this.panelControls.Name = "panelControls";
			this.panelControls.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
			this.panelControls.Size = new System.Drawing.Size(424, 289);
			this.panelControls.TabIndex = 1;
			// 
			// tabControl
			// 
			this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl.Location = new System.Drawing.Point(3, 2);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedTabPage = this.tablesTabPage;
			this.tabControl.Size = new System.Drawing.Size(418, 289);
			this.tabControl.TabIndex = 0;
			this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
			this.tablesTabPage,
			this.viewsTabPage,
			this.functionTabPage,
			this.synonymsTabPage});
			// 
			// tablesTabPage
			// 
			this.tablesTabPage.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tablesTabPage.Controls.Add(this.tableListBoxControl);
			this.tablesTabPage.Name = "tablesTabPage";
			this.tablesTabPage.Size = new System.Drawing.Size(409, 258);
			this.tablesTabPage.Text = "Tables";
			// 
			// tableListBoxControl
			// 
			this.tableListBoxControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableListBoxControl.Location = new System.Drawing.Point(0, 0);
			this.tableListBoxControl.MultiColumn = true;
			this.tableListBoxControl.Name = "tableListBoxControl";
			this.tableListBoxControl.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.tableListBoxControl.Size = new System.Drawing.Size(409, 258);
			this.tableListBoxControl.TabIndex = 0;
			// 
			// viewsTabPage
			// 
			this.viewsTabPage.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.viewsTabPage.Controls.Add(this.viewListBoxControl);
			this.viewsTabPage.Name = "viewsTabPage";
			this.viewsTabPage.Size = new System.Drawing.Size(409, 258);
			this.viewsTabPage.Text = "Views";
			// 
			// viewListBoxControl
			// 
			this.viewListBoxControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.viewListBoxControl.Location = new System.Drawing.Point(0, 0);
			this.viewListBoxControl.MultiColumn = true;
			this.viewListBoxControl.Name = "viewListBoxControl";
			this.viewListBoxControl.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.viewListBoxControl.Size = new System.Drawing.Size(409, 258);
			this.viewListBoxControl.TabIndex = 1;
			// 
			// functionTabPage
			// 
			this.functionTabPage.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.functionTabPage.Controls.Add(this.procListBoxControl);
			this.functionTabPage.Name = "functionTabPage";
			this.functionTabPage.Size = new System.Drawing.Size(409, 258);
			this.functionTabPage.Text = "User Functions";
			// 
			// procListBoxControl
			// 
			this.procListBoxControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.procListBoxControl.Location = new System.Drawing.Point(0, 0);
			this.procListBoxControl.MultiColumn = true;
			this.procListBoxControl.Name = "procListBoxControl";
			this.procListBoxControl.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.procListBoxControl.Size = new System.Drawing.Size(409, 258);
			this.procListBoxControl.TabIndex = 1;
			// 
			// synonymsTabPage
			// 
			this.synonymsTabPage.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.synonymsTabPage.Controls.Add(this.synonymsListBoxControl);
			this.synonymsTabPage.Name = "synonymsTabPage";
			this.synonymsTabPage.Size = new System.Drawing.Size(409, 258);
			this.synonymsTabPage.Text = "Synonyms";
			// 
			// synonymsListBoxControl
			// 
			this.synonymsListBoxControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.synonymsListBoxControl.Location = new System.Drawing.Point(0, 0);
			this.synonymsListBoxControl.MultiColumn = true;
			this.synonymsListBoxControl.Name = "synonymsListBoxControl";
			this.synonymsListBoxControl.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.synonymsListBoxControl.Size = new System.Drawing.Size(409, 258);
			this.synonymsListBoxControl.TabIndex = 1;
			// 
			// panelMain
			// 
			this.panelMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelMain.Controls.Add(this.captionLabel);
			this.panelMain.Controls.Add(this.basicSelLabel);
			this.panelMain.Controls.Add(this.ownersCombobox);
			this.panelMain.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelMain.Location = new System.Drawing.Point(0, 0);
			this.panelMain.Name = "panelMain";
			this.panelMain.Size = new System.Drawing.Size(424, 79);
			this.panelMain.TabIndex = 0;
			// 
			// captionLabel
			// 
			this.captionLabel.Location = new System.Drawing.Point(10, 52);
			this.captionLabel.Name = "captionLabel";
			this.captionLabel.Size = new System.Drawing.Size(150, 13);
			this.captionLabel.TabIndex = 1;
			this.captionLabel.Text = "Owner/Database&&Link";
			// 
			// AddObjectBuilderForm
			// 
			this.AccessibleName = "Add Object";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.closeButton;
			this.ClientSize = new System.Drawing.Size(424, 402);
			this.Controls.Add(this.panelControls);
			this.Controls.Add(this.panelMain);
			this.Controls.Add(this.panelButtons);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(200, 200);
			this.Name = "AddObjectBuilderForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Add Item";
			((System.ComponentModel.ISupportInitialize)(this.ownersCombobox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelButtons)).EndInit();
			this.panelButtons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControls)).EndInit();
			this.panelControls.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
			this.tabControl.ResumeLayout(false);
			this.tablesTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tableListBoxControl)).EndInit();
			this.viewsTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.viewListBoxControl)).EndInit();
			this.functionTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.procListBoxControl)).EndInit();
			this.synonymsTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.synonymsListBoxControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelMain)).EndInit();
			this.panelMain.ResumeLayout(false);
			this.panelMain.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion My components
	}
	#endregion Classes

}
