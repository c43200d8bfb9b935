/*
 * A Windows Forms dialog that lists the objects of a MetadataContainer on four tabs (tables,
 * views, procedures, synonyms) and adds the chosen ones to the query builder's active union
 * subquery. Each time the form becomes visible it reapplies the AddObjectFormOptions, rebuilds the
 * prefix combo box from the database and schema parts of every object, and then refills the lists.
 * The lists are filtered by the selected prefix, the visibility and system/user flags, and the
 * object type. The Add button and a double-click both send objects to ActiveUnionSubquery, and
 * tables may also get foreign-key links. When the form is hidden, its current size is written back
 * into the options, and the handlers attached in the constructor are detached in Dispose.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Data;

using CyviNix.SyveVio;

namespace CyviNix.SyveVio {
	public class AddObjectForm: Form, IAddObjectForm {

		private readonly QueryBuilder _queryBuilder;
		private readonly MetadataContainer _metadataContainer;
		private readonly AddObjectFormOptions _options;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel pnlTop;
		private System.Windows.Forms.Panel pnlBottom;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.ComboBox cmbPrefix;
		private System.Windows.Forms.Label lblPrefixInfo;
		private System.Windows.Forms.Label lblPrefix;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabTables;
		private System.Windows.Forms.TabPage tabViews;
		private System.Windows.Forms.TabPage tabProcedures;
		private System.Windows.Forms.ListView lvTables;
		private System.Windows.Forms.ListView lvViews;
		private System.Windows.Forms.ListView lvProcedures;
		private System.Windows.Forms.Panel pnlMain;
		private System.Windows.Forms.TabPage tabSynonyms;
		private System.Windows.Forms.ListView lvSynonyms;

		private QueryBuilder Builder { 
			get { 
				return _queryBuilder;
			} 
		}

		private MetadataContainer MetadataObjects { 
			get { 
				return _metadataContainer;
			} 
		}

		/// <summary>
		/// Sorted, distinct prefixes shown in cmbPrefix. Entry i here is combo item i + 1, because
		/// combo item 0 is the "all objects" entry.
		/// </summary>
		private readonly System.Collections.ArrayList _prefixes = new System.Collections.ArrayList();

		public AddObjectForm(QueryBuilder queryBuilder, MetadataContainer metadataContainer)
		{
			this._queryBuilder = queryBuilder;
			this._metadataContainer = metadataContainer;

			// Kept so the Updated subscription can be removed in Dispose; the other methods read
			// Builder.AddObjectFormOptions instead.
			this._options = queryBuilder.AddObjectFormOptions;

			this.InitializeComponent();

			// Applied before the tab selection, because ApplyOptions may remove tab pages,
			// including tabTables.
			this.ApplyOptions();

			this.tabControl.SelectedTab = this.tabTables;

			this.VisibleChanged += this.Form_VisibleChanged;
			this.cmbPrefix.SelectedIndexChanged += this.cmbPrefix_SelectedIndexChanged;
			this.lvTables.DoubleClick += this.ListView_DoubleClick;
			this.lvViews.DoubleClick += this.ListView_DoubleClick;
			this.lvProcedures.DoubleClick += this.ListView_DoubleClick;
			this.lvSynonyms.DoubleClick += this.ListView_DoubleClick;
			this.btnAdd.Click += this.btnAdd_Click;
			this.btnClose.Click += this.btnClose_Click;
			// Application.Idle is a static event, so it keeps this form referenced until the
			// handler is removed in Dispose.
			Application.Idle += this.Application_Idle;

			Helpers.Localizer.LocalizeForm(this);

			// When a custom node text is set, it becomes both the column header and the tab
			// caption. Otherwise only the column gets the localized default, and the tab keeps the
			// caption set by LocalizeForm.
			if (string.IsNullOrEmpty(Builder.MetadataTreeOptions.TablesNodeText))
				lvTables.Columns.Add(
					Helpers.Localizer.GetString("StrTables", "Tables"), 250);
			else
			{
				lvTables.Columns.Add(Builder.MetadataTreeOptions.TablesNodeText, 250);
				tabTables.Text = Builder.MetadataTreeOptions.TablesNodeText;
			}

			if (string.IsNullOrEmpty(Builder.MetadataTreeOptions.ViewsNodeText))
				lvViews.Columns.Add(
					Helpers.Localizer.GetString("StrViews", "Views"), 250);
			else
			{
				lvViews.Columns.Add(Builder.MetadataTreeOptions.ViewsNodeText, 250);
				tabViews.Text = Builder.MetadataTreeOptions.ViewsNodeText;
			}

			if (string.IsNullOrEmpty(Builder.MetadataTreeOptions.ProceduresNodeText))
				lvProcedures.Columns.Add(
					Helpers.Localizer.GetString("StrProcedures", "Procedures"), 250);
			else
			{
				lvProcedures.Columns.Add(Builder.MetadataTreeOptions.ProceduresNodeText, 250);
				tabProcedures.Text = Builder.MetadataTreeOptions.ProceduresNodeText;
			}

			if (string.IsNullOrEmpty(Builder.MetadataTreeOptions.SynonymsNodeText))
				lvSynonyms.Columns.Add(
					Helpers.Localizer.GetString("StrSynonyms", "Synonyms"), 250);
			else
			{
				lvSynonyms.Columns.Add(Builder.MetadataTreeOptions.SynonymsNodeText, 250);
				tabSynonyms.Text = Builder.MetadataTreeOptions.SynonymsNodeText;
			}

			this._options.Updated += this.Options_Updated;
		}

        /// <summary>
        /// Handlers are detached before base.Dispose. The static Application.Idle would otherwise
        /// keep calling Application_Idle on a disposed form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // dispose handlers
			Application.Idle -= this.Application_Idle;
			this.VisibleChanged -= this.Form_VisibleChanged;
			this._options.Updated -= this.Options_Updated;
			this.cmbPrefix.SelectedIndexChanged -= this.cmbPrefix_SelectedIndexChanged;
			this.lvTables.DoubleClick -= this.ListView_DoubleClick;
			this.lvViews.DoubleClick -= this.ListView_DoubleClick;
			this.lvProcedures.DoubleClick -= this.ListView_DoubleClick;
			this.lvSynonyms.DoubleClick -= this.ListView_DoubleClick;
			this.btnAdd.Click -= this.btnAdd_Click;
			this.btnClose.Click -= this.btnClose_Click;

            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}
		private void btnAdd_Click(object sender, EventArgs e)
		{
			// Nothing is added unless both an active subquery and its active union subquery exist.
			// Selections from all four lists are added in one click, including lists on tabs that
			// are not currently selected.
			SubQuery q = this.Builder.ActiveSubQuery;
			if (q != null)
			{
				DataSource source;
				if (this.Builder.ActiveSubQuery.ActiveUnionSubquery != null)
				{
					foreach (ListViewItem item in lvTables.SelectedItems)
					{
						MetadataObject element = (MetadataObject)item.Tag;
						// Only tables get foreign-key links, and only when AddObject returned a
						// data source and CreateLinksFromRelations is on.
						source = Builder.ActiveSubQuery.ActiveUnionSubquery.AddObject(element.FullName);
						if (source != null)
							if (Builder.LinkOptions.CreateLinksFromRelations)
								Builder.ActiveSubQuery.ActiveUnionSubquery.AddFKLinksForObject(source);
					}

					foreach (ListViewItem item in lvViews.SelectedItems)
					{
						MetadataObject element = (MetadataObject)item.Tag;
						Builder.ActiveSubQuery.ActiveUnionSubquery.AddObject(element.FullName);
					}

					foreach (ListViewItem item in lvProcedures.SelectedItems)
					{
						MetadataObject element = (MetadataObject)item.Tag;
						// Procedures are added by qualified name, and the display text gets "()"
						// appended; an item shown as GetOrders becomes GetOrders().
						Builder.ActiveSubQuery.ActiveUnionSubquery.AddStoredProc(element.FullName.QualifiedName, item.Text + "()");
					}

					foreach (ListViewItem item in lvSynonyms.SelectedItems)
					{
						MetadataObject element = (MetadataObject)item.Tag;
						Builder.ActiveSubQuery.ActiveUnionSubquery.AddObject(element.FullName);
					}
				}
			}
		}

		/// <summary>
		/// Sizes the form and shows or removes each tab from the options. A removed tab that is
		/// shown again is appended at the end of TabPages, and the Contains check prevents adding
		/// it twice. The image indexes of existing items are refreshed so icon changes take effect
		/// without a refill.
		/// </summary>
		private void ApplyOptions()
		{
			AddObjectFormOptions options = Builder.AddObjectFormOptions;

			// Assign Properties
			MinimumSize = options.MinimumSize;
			Width = options.Width;
			Height = options.Height;
			StartPosition = options.Position;

			tabControl.ImageList = options.ImageListSmall;
			tabTables.ImageIndex = options.ImageIndexTables;
			tabViews.ImageIndex = options.ImageIndexViews;
			tabProcedures.ImageIndex = options.ImageIndexProcs;
			tabSynonyms.ImageIndex = options.ImageIndexSynonyms;

			if (options.ShowTables)
			{
				if (!tabControl.TabPages.Contains(tabTables))
					tabControl.TabPages.Add(tabTables);
				lvTables.View = options.ListViewStyle;
				lvTables.SmallImageList = options.ImageListSmall;
				lvTables.LargeImageList = options.ImageListLarge;
				for (int I = 0; I < lvTables.Items.Count; I++)
				{
					lvTables.Items[I].ImageIndex = options.ImageIndexTables;
				}
			}
			else
				tabControl.TabPages.Remove(tabTables);

			if (options.ShowViews)
			{
				if (!tabControl.TabPages.Contains(tabViews))
					tabControl.TabPages.Add(tabViews);
				lvViews.View = options.ListViewStyle;
				lvViews.SmallImageList = options.ImageListSmall;
				lvViews.LargeImageList = options.ImageListLarge;
				for (int I = 0; I < lvViews.Items.Count; I++)
				{
					lvViews.Items[I].ImageIndex = options.ImageIndexViews;
				}
			}
			else
				tabControl.TabPages.Remove(tabViews);

			if (options.ShowProcedures)
			{
				if (!tabControl.TabPages.Contains(tabProcedures))
					tabControl.TabPages.Add(tabProcedures);
				lvProcedures.View = options.ListViewStyle;
				lvProcedures.SmallImageList = options.ImageListSmall;
				lvProcedures.LargeImageList = options.ImageListLarge;
				for (int I = 0; I < lvProcedures.Items.Count; I++)
				{
					lvProcedures.Items[I].ImageIndex = options.ImageIndexProcs;
				}
			}
			else
				tabControl.TabPages.Remove(tabProcedures);

			if (options.ShowSynonyms)
			{
				if (!tabControl.TabPages.Contains(tabSynonyms))
					tabControl.TabPages.Add(tabSynonyms);
				lvSynonyms.View = options.ListViewStyle;
				lvSynonyms.SmallImageList = options.ImageListSmall;
				lvSynonyms.LargeImageList = options.ImageListLarge;
				for (int I = 0; I < lvSynonyms.Items.Count; I++)
				{
					lvSynonyms.Items[I].ImageIndex = options.ImageIndexSynonyms;
				}
			}
			else
				tabControl.TabPages.Remove(tabSynonyms);
		}
		/// <summary>
		/// Recomputed on every idle pass. For example, selection counts of 0, 2, 0 and 0 give 2
		/// &gt; 0, so Add is enabled.
		/// </summary>
		private void Application_Idle(object sender, EventArgs e)
		{
			btnAdd.Enabled =
				lvTables.SelectedIndices.Count +
				lvViews.SelectedIndices.Count +
				lvProcedures.SelectedIndices.Count +
				lvSynonyms.SelectedIndices.Count > 0;
		}

		/// <summary>
		/// Only the first selected item is added, even when several are selected. Views and
		/// synonyms fall through to the plain AddObject branch.
		/// </summary>
		private void ListView_DoubleClick(object sender, EventArgs e)
		{
			ListView lv = (ListView)sender;
			int ribbonCount = lv.SelectedIndices.Count;
			if (ribbonCount > 0)
			{
				int elementIndex = lv.SelectedIndices[0];

				MetadataObject m = (MetadataObject)lv.Items[elementIndex].Tag;
				if (Builder.ActiveSubQuery != null)
					if (Builder.ActiveSubQuery.ActiveUnionSubquery != null)
						if (lv == lvTables)
						{
							DataSource source = Builder.ActiveSubQuery.ActiveUnionSubquery.AddObject(m.FullName);
							if (source != null)
								if (Builder.LinkOptions.CreateLinksFromRelations)
									Builder.ActiveSubQuery.ActiveUnionSubquery.AddFKLinksForObject(source);
						}
						else
							if (lv == lvProcedures)
								Builder.ActiveSubQuery.ActiveUnionSubquery.AddStoredProc(m.FullName.QualifiedName, lv.Items[elementIndex].Text + "()");
							else
								Builder.ActiveSubQuery.ActiveUnionSubquery.AddObject(m.FullName);
			}
		}

		/// <summary>
		/// The order matters: ApplyOptions decides which tab pages exist, FillPrefixes sets the
		/// prefix selection, and FillObjects depends on both.
		/// </summary>
		private void Form_VisibleChanged(object sender, EventArgs e)
		{
			if (this.Visible)
			{
				ApplyOptions();
				FillPrefixes();
				FillObjects();
			}
			else
			{
				AddObjectFormOptions options = Builder.AddObjectFormOptions;

				// The size is copied back only when it differs, between BeginUpdate and EndUpdate;
				// the finally block ensures EndUpdate runs even if a setter throws.
				options.BeginUpdate();

				try
				{
					if (options.Width != this.Width)
						options.Width = this.Width;
					if (options.Height != this.Height)
						options.Height = this.Height;
				}
				finally
				{
					options.EndUpdate();
				}
			}
		}

		/// <summary>
		/// Linear search that compares names through the SQL context rather than by reference. It
		/// returns -1 when no entry matches, including for an empty list.
		/// </summary>
		private int IndexOfName(IList list, SQLQualifiedName name)
		{
			for (int i = 0; i < list.Count; i++)
				if (name.SQLContext.IsQualifiedNamesEqual(name, (SQLQualifiedName)list[i]))
					return i;
			return -1;
		}

		private void FillPrefixes()
		{
			// Detached so that clearing the items and setting SelectedIndex here do not trigger
			// FillObjects. The caller refills the lists afterwards, and the finally block always
			// reattaches the handler.
			cmbPrefix.SelectedIndexChanged -= this.cmbPrefix_SelectedIndexChanged;
			try
			{
				// Captured before _prefixes is cleared, because GetSelectedPrefix reads from
				// _prefixes; the local variable still holds the object for the later lookup.
				SQLQualifiedName prev = GetSelectedPrefix();

				if (prev != null)
				{
					_prefixes.Remove(prev);
				}

				this._prefixes.Clear();

				// A single scratch name is reused for every object. Clones are stored so that the
				// next Clear does not change entries already in the list.
				SQLQualifiedName prefix = new SQLQualifiedName(this.Builder.SQLContext);

				for (int i = 0; i < this.MetadataObjects.Count; i++)
				{
					MetadataObject metadataObject = this.MetadataObjects[i];

					prefix.Clear();

					prefix.Assign(metadataObject.Database);

					prefix.DBLink = null;
					if (metadataObject.DBLink.Count > 0)
					{
						prefix.DBLink = metadataObject.DBLink.Clone(prefix.SQLContext);
					}
					// Each object can contribute up to two prefixes: its database (with any DB
					// link), then database plus schema. For example, Sales.dbo.Orders yields
					// "Sales" and "Sales.dbo". Empty names and duplicates are skipped.
					if ((prefix.Count > 0) && IndexOfName(this._prefixes, prefix) == -1)
					{
						this._prefixes.Add(prefix.Clone(this.Builder.SQLContext));
					}

					if (!string.IsNullOrEmpty(metadataObject.Schema.Token))
					{
						prefix.AddName((AstToken)metadataObject.Schema.Clone(this.Builder.SQLContext));
					}

					if (prefix.Count > 0 && IndexOfName(this._prefixes, prefix) == -1)
					{
						this._prefixes.Add(prefix.Clone(this.Builder.SQLContext));
					}
				}

				_prefixes.Sort(new CompareSQLQualifiedNames());

				cmbPrefix.BeginUpdate();
				try
				{
					cmbPrefix.Items.Clear();

					// Item 0 is always the "all objects" entry, so the combo box is never empty.
					cmbPrefix.Items.Add(
						Helpers.Localizer.GetString("StrAllObjects", Helpers.strAllObjects));
					for (int i = 0; i < _prefixes.Count; i++)
					{
						cmbPrefix.Items.Add(((SQLQualifiedName)_prefixes[i]).QualifiedNameWithoutQuotes);
					}

					// Enabled only when there is at least one real prefix with non-empty text.
					cmbPrefix.Enabled = HasPrefixes();
				}
				finally
				{
					cmbPrefix.EndUpdate();
				}

				// Restores the earlier choice by value. If it is found at position 2 of _prefixes,
				// combo index 3 is selected; if it is gone, the selection falls back to 0 ("all
				// objects").
				int previousSelectedIndex = 0;

				if (prev != null)
				{
					previousSelectedIndex = this.IndexOfName(this._prefixes, prev);

					if (previousSelectedIndex == -1)
					{
						previousSelectedIndex = 0;
					}
					else
					{
						previousSelectedIndex++;
					}
				}

				if (previousSelectedIndex < cmbPrefix.Items.Count)
					cmbPrefix.SelectedIndex = previousSelectedIndex;
			}
			finally
			{
				cmbPrefix.SelectedIndexChanged += this.cmbPrefix_SelectedIndexChanged;
			}
		}

		private bool IsPrefixSelected()
		{
			// Index 0 means no filtering. Any other index, including -1 for no selection, counts
			// as a selected prefix.
			return cmbPrefix.SelectedIndex != 0;
		}

		private bool MatchesPrefix(SQLQualifiedName name)
		{
			bool required = this.IsPrefixSelected();

			if (required)
			{
				bool result;

				// A null here, when a prefix is treated as selected, lets through only one-part
				// names without a DB link.
				SQLQualifiedName prefix = this.GetSelectedPrefix();

				if (prefix == null)
					result = (name.Count == 1) && (name.DBLink == null);
				else
				if ((prefix.DBLink != null) && (name.DBLink == null) || (prefix.DBLink == null) && (name.DBLink != null))
					result = false;
				else
				if ((prefix.DBLink != null) && (name.DBLink != null))
				{
					result = (prefix.SQLContext.CompareQualifiedNames(prefix.DBLink, name.DBLink) == 0) && name.StartsWith(prefix);
				}
				else
					result = name.StartsWith(prefix);
				return result;
			}
			return true;
		}

		/// <summary>
		/// Rebuilds one list from the shared object list. It keeps objects that are visible,
		/// allowed by the system/user flags for the tab's type, of the given type or a subclass,
		/// and matching the prefix. Any other type uses the table flags.
		/// </summary>
		private void FillListView(System.Collections.Generic.IList<MetadataObject> objects, ListView listView, Type objectType, int imageIndex)
		{
			Hashtable ribbons;
			ribbons = new Hashtable();

			listView.BeginUpdate();
			try
			{
				listView.Items.Clear();
				listView.Groups.Clear();

				SQLQualifiedName prefix = GetSelectedPrefix();

				bool showSystem, showUser;

				if (objectType == typeof(MetadataTable))
				{
					showUser = Builder.MetadataTreeOptions.ShowUserTables;
					showSystem = Builder.MetadataTreeOptions.ShowSystemTables;
				}
				else if (objectType == typeof(MetadataView))
				{
					showUser = Builder.MetadataTreeOptions.ShowUserViews;
					showSystem = Builder.MetadataTreeOptions.ShowSystemViews;
				}
				else if (objectType == typeof(MetadataProcedure))
				{
					showUser = Builder.MetadataTreeOptions.ShowUserProcedures;
					showSystem = Builder.MetadataTreeOptions.ShowSystemProcedures;
				}
				else if (objectType == typeof(MetadataSynonym))
				{
					showUser = Builder.MetadataTreeOptions.ShowUserSynonyms;
					showSystem = Builder.MetadataTreeOptions.ShowSystemSynonyms;
				}
				else
				{
					showUser = Builder.MetadataTreeOptions.ShowUserTables;
					showSystem = Builder.MetadataTreeOptions.ShowSystemTables;
				}

				for (int global = 0; global < objects.Count; ++global)
				{
					MetadataObject element = objects[global];

					if (element.Visible)
					{
						// Drops system objects when showSystem is off and user objects when
						// showUser is off.
						if (!((element.System) && !showSystem || !element.System && !showUser))
						{
							if (element.GetType() == objectType || element.GetType().IsSubclassOf(objectType))
							{
								if (this.MatchesPrefix(element.FullName))
								{
									SQLQualifiedName cneedname;
									// Two names are built: one with the builder's prefix-skipping
									// setting and one with no skipping. The selected prefix's
									// parts and DB link are stripped from the full name, and
									// whichever name has fewer parts is shown. With prefix
									// Sales.dbo, Sales.dbo.Orders loses two parts and shows as
									// Orders.
									cneedname = element.GetNameAsObject(true, true, true, Builder.ObjectPrefixSkipping);

									try
									{
										SQLQualifiedName aneedname;
										aneedname = element.GetNameAsObject(true, true, true, ObjectPrefixSkippingEnum.SkipNothing);

										try
										{
											if (prefix != null)
											{
												for (int i = 0; i < prefix.Count; i++)
												{
													aneedname.RemoveFirstPrefix();
												}
												if (prefix.DBLink != null)
												{
													aneedname.DBLink = null;
												}
											}

											ListViewItem item = new ListViewItem();
											listView.Items.Add(item);
											item.ImageIndex = imageIndex;
											item.Tag = element;
											// A non-empty AltName always takes precedence over
											// both computed names.
											if (!string.IsNullOrEmpty(element.AltName))
											{
												item.Text = element.AltName;
											}
											else
												if (cneedname.Count <= aneedname.Count)
												item.Text = cneedname.QualifiedNameWithoutQuotes;
											else
												item.Text = aneedname.QualifiedNameWithoutQuotes;

											String ribbon;

											// Groups are by schema when all objects are shown and
											// by database when a prefix is selected. The ribbons
											// table records which groups already exist, so each
											// group is created once.
											if (prefix == null)
												ribbon = element.SchemaStr;
											else
												ribbon = element.DatabaseStr;

											if (Builder.AddObjectFormOptions.VisualGrouping)
											{
												if (!ribbons.ContainsKey(ribbon))
												{
													ribbons.Add(ribbon, "");
													listView.Groups.Add(ribbon, ribbon);
												}
												item.Group = listView.Groups[ribbon];
											}
										}
										finally
										{
											// Both temporary names are disposed in finally blocks,
											// even if building an item throws.
											aneedname.Dispose();
										}
									}
									finally
									{
										cneedname.Dispose();
									}
								}
							}
						}
					}
				}
			}
			finally
			{
				listView.EndUpdate();
			}
		}

		private void CopyObjects(List<MetadataObject> list, MetadataContainer container)
		{
			// Copies into a separate list so that sorting does not reorder the container itself.
			list.Capacity = container.Count;
			for (int i = 0; i < container.Count; i++)
				list.Add(container[i]);
		}

		private void SortObjects(List<MetadataObject> list, ObjectsSortingType sortingType)
		{
			// Any other sorting type leaves the container's order unchanged.
			switch (sortingType)
			{
				case ObjectsSortingType.Name:
					list.Sort(new SortByNameCompare());
					break;
				case ObjectsSortingType.TypeName:
					list.Sort(new SortByTypeNameCompare());
					break;
				case ObjectsSortingType.SchemaTypeName:
					list.Sort(new SortBySchemaTypeNameCompare());
					break;
			}
		}

		/// <summary>
		/// All lists share one sorted copy, and FillListView picks each list's objects by type.
		/// Lists on removed tabs are not refilled and keep their previous items.
		/// </summary>
		private void FillObjects()
		{
			List<MetadataObject> objectsToFill = new List<MetadataObject>();

			CopyObjects(objectsToFill, MetadataObjects);

			SortObjects(objectsToFill, Builder.MetadataTreeOptions.SortingType);

			if (tabControl.TabPages.Contains(tabTables))
				FillListView(objectsToFill, lvTables, typeof(MetadataTable), Builder.AddObjectFormOptions.ImageIndexTables);

			if (tabControl.TabPages.Contains(tabViews))
				FillListView(objectsToFill, lvViews, typeof(MetadataView), Builder.AddObjectFormOptions.ImageIndexViews);

			if (tabControl.TabPages.Contains(tabProcedures))
				FillListView(objectsToFill, lvProcedures, typeof(MetadataProcedure), Builder.AddObjectFormOptions.ImageIndexProcs);

			if (tabControl.TabPages.Contains(tabSynonyms))
				FillListView(objectsToFill, lvSynonyms, typeof(MetadataSynonym), Builder.AddObjectFormOptions.ImageIndexSynonyms);
		}

		private void cmbPrefix_SelectedIndexChanged(object sender, EventArgs e)
		{
			// A new prefix refills every shown list, and FillListView also uses the prefix to
			// shorten names and choose the grouping.
			FillObjects();
		}

		private bool HasPrefixes()
		{
			return (cmbPrefix.Items.Count >= 2) && !string.IsNullOrEmpty((string)cmbPrefix.Items[1]);
		}

		/// <summary>
		/// Returns null for the "all objects" entry, for no selection, and for an index beyond
		/// _prefixes; otherwise it returns the entry at SelectedIndex - 1.
		/// </summary>
		private SQLQualifiedName GetSelectedPrefix()
		{
			int num = cmbPrefix.Items.Count;
			for (int I = 0; I < num; I++)
			{
				if ((cmbPrefix.SelectedIndex > 0) && (_prefixes.Count >= cmbPrefix.SelectedIndex))
				{
					return (SQLQualifiedName)_prefixes[cmbPrefix.SelectedIndex - 1];
				}
			}
			return null;
		}

		Form IAddObjectForm.GetForm()
		{
			return this;
		}

		private void Options_Updated(object sender, EventArgs e)
		{
			// Only reapplies the layout and icons; the item lists are not refilled here.
			ApplyOptions();
		}

		/// <summary>
		/// btnClose is also assigned as CancelButton, so pressing Escape closes the dialog.
		/// </summary>
		private void InitializeComponent()
		{
			this.pnlTop = new System.Windows.Forms.Panel();
			this.lblPrefix = new System.Windows.Forms.Label();
			this.lblPrefixInfo = new System.Windows.Forms.Label();
			this.cmbPrefix = new System.Windows.Forms.ComboBox();
			this.pnlBottom = new System.Windows.Forms.Panel();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabTables = new System.Windows.Forms.TabPage();
			this.lvTables = new System.Windows.Forms.ListView();
			this.tabViews = new System.Windows.Forms.TabPage();
			this.lvViews = new System.Windows.Forms.ListView();
			this.tabProcedures = new System.Windows.Forms.TabPage();
			this.lvProcedures = new System.Windows.Forms.ListView();
			this.tabSynonyms = new System.Windows.Forms.TabPage();
			this.lvSynonyms = new System.Windows.Forms.ListView();
			this.pnlMain = new System.Windows.Forms.Panel();
			this.pnlTop.SuspendLayout();
			this.pnlBottom.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.tabTables.SuspendLayout();
			this.tabViews.SuspendLayout();
			this.tabProcedures.SuspendLayout();
			this.tabSynonyms.SuspendLayout();
			this.pnlMain.SuspendLayout();
			this.SuspendLayout();
			// pnlTop
			// 
			this.pnlTop.Controls.Add(this.lblPrefix);
			this.pnlTop.Controls.Add(this.lblPrefixInfo);
			this.pnlTop.Controls.Add(this.cmbPrefix);
			this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlTop.Location = new System.Drawing.Point(0, 0);
			this.pnlTop.Name = "nkv";
			this.pnlTop.Size = new System.Drawing.Size(424, 79);
			this.pnlTop.TabIndex = 0;
			// 
			// lblPrefix
			// 
			this.lblPrefix.Location = new System.Drawing.Point(7, 44);
			this.lblPrefix.Name = "nlb";
			this.lblPrefix.Size = new System.Drawing.Size(185, 31);
			this.lblPrefix.TabIndex = 2;
			this.lblPrefix.Text = "strPrefix";
			this.lblPrefix.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblPrefixInfo
			// 
			this.lblPrefixInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblPrefixInfo.Location = new System.Drawing.Point(7, 9);
			this.lblPrefixInfo.Name = "nla";
			this.lblPrefixInfo.Size = new System.Drawing.Size(408, 33);
			this.lblPrefixInfo.TabIndex = 1;
			this.lblPrefixInfo.Text = "strPrefixInfo";
			// 
			// cmbPrefix
			// 
			this.cmbPrefix.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbPrefix.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPrefix.FormattingEnabled = true;
			this.cmbPrefix.Location = new System.Drawing.Point(203, 50);
			this.cmbPrefix.Name = "nkz";
			this.cmbPrefix.Size = new System.Drawing.Size(212, 21);
			this.cmbPrefix.TabIndex = 0;
			// 
			// pnlBottom
			// 
			this.pnlBottom.Controls.Add(this.btnAdd);
			this.pnlBottom.Controls.Add(this.btnClose);
			this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlBottom.Location = new System.Drawing.Point(0, 370);
			this.pnlBottom.Name = "nkw";
			this.pnlBottom.Size = new System.Drawing.Size(424, 34);
			this.pnlBottom.TabIndex = 2;
			// 
			// btnAdd
			// 
			this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnAdd.Location = new System.Drawing.Point(4, 6);
			this.btnAdd.Name = "nkx";
			this.btnAdd.Size = new System.Drawing.Size(200, 23);
			this.btnAdd.TabIndex = 2;
			this.btnAdd.Text = "strAdd";
			this.btnAdd.UseVisualStyleBackColor = true;
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(342, 6);
			this.btnClose.Name = "nky";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "strClose";
			this.btnClose.UseVisualStyleBackColor = true;
			// 
			// tabControl
			// 
			this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl.Controls.Add(this.tabTables);
			this.tabControl.Controls.Add(this.tabViews);
			this.tabControl.Controls.Add(this.tabProcedures);
			this.tabControl.Controls.Add(this.tabSynonyms);
			this.tabControl.Location = new System.Drawing.Point(4, 3);
			this.tabControl.Name = "nlc";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(413, 285);
			this.tabControl.TabIndex = 3;
			// 
			// tabTables
			// 
			this.tabTables.Controls.Add(this.lvTables);
			this.tabTables.Location = new System.Drawing.Point(4, 22);
			this.tabTables.Name = "nld";
			this.tabTables.Padding = new System.Windows.Forms.Padding(3);
			this.tabTables.Size = new System.Drawing.Size(405, 259);
			this.tabTables.TabIndex = 0;
			this.tabTables.Text = "strTables";
			this.tabTables.UseVisualStyleBackColor = true;
			// 
			// lvTables
			// 
			this.lvTables.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvTables.HideSelection = false;
			this.lvTables.Location = new System.Drawing.Point(3, 3);
			this.lvTables.Name = "nlg";
			this.lvTables.Size = new System.Drawing.Size(399, 253);
			this.lvTables.TabIndex = 0;
			this.lvTables.UseCompatibleStateImageBehavior = false;
			this.lvTables.View = System.Windows.Forms.View.List;
			// 
			// tabViews
			// 
			this.tabViews.Controls.Add(this.lvViews);
			this.tabViews.Location = new System.Drawing.Point(4, 22);
			this.tabViews.Name = "nle";
			this.tabViews.Padding = new System.Windows.Forms.Padding(3);
			this.tabViews.Size = new System.Drawing.Size(405, 259);
			this.tabViews.TabIndex = 1;
			this.tabViews.Text = "strViews";
			this.tabViews.UseVisualStyleBackColor = true;
			// 
			// lvViews
			// 
			this.lvViews.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvViews.HideSelection = false;
			this.lvViews.Location = new System.Drawing.Point(3, 3);
			this.lvViews.Name = "nlh";
			this.lvViews.Size = new System.Drawing.Size(399, 253);
			this.lvViews.TabIndex = 0;
			this.lvViews.UseCompatibleStateImageBehavior = false;
			this.lvViews.View = System.Windows.Forms.View.List;
			// 
			// tabProcedures
			// 
			this.tabProcedures.Controls.Add(this.lvProcedures);
			this.tabProcedures.Location = new System.Drawing.Point(4, 22);
			this.tabProcedures.Name = "nlf";
			this.tabProcedures.Padding = new System.Windows.Forms.Padding(3);
			this.tabProcedures.Size = new System.Drawing.Size(405, 259);
			this.tabProcedures.TabIndex = 2;
			this.tabProcedures.Text = "strProcedures";
			this.tabProcedures.UseVisualStyleBackColor = true;
			// 
			// lvProcedures
			// 
			this.lvProcedures.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvProcedures.HideSelection = false;
			this.lvProcedures.Location = new System.Drawing.Point(3, 3);
			this.lvProcedures.Name = "nli";
			this.lvProcedures.Size = new System.Drawing.Size(399, 253);
			this.lvProcedures.TabIndex = 0;
			this.lvProcedures.UseCompatibleStateImageBehavior = false;
			this.lvProcedures.View = System.Windows.Forms.View.List;
			// 
			// tabSynonyms
			// 
			this.tabSynonyms.Controls.Add(this.lvSynonyms);
			this.tabSynonyms.Location = new System.Drawing.Point(4, 22);
			this.tabSynonyms.Name = "nlk";
			this.tabSynonyms.Padding = new System.Windows.Forms.Padding(3);
			this.tabSynonyms.Size = new System.Drawing.Size(405, 259);
			this.tabSynonyms.TabIndex = 3;
			this.tabSynonyms.Text = "strSynonyms";
			this.tabSynonyms.UseVisualStyleBackColor = true;
			// 
			// lvSynonyms
			// 
			this.lvSynonyms.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvSynonyms.HideSelection = false;
			this.lvSynonyms.Location = new System.Drawing.Point(3, 3);
			this.lvSynonyms.Name = "nll";
			this.lvSynonyms.Size = new System.Drawing.Size(399, 253);
			this.lvSynonyms.TabIndex = 1;
			this.lvSynonyms.UseCompatibleStateImageBehavior = false;
			this.lvSynonyms.View = System.Windows.Forms.View.List;
			// 
			// pnlMain
			// 
			this.pnlMain.Controls.Add(this.tabControl);
			this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMain.Location = new System.Drawing.Point(0, 79);
			this.pnlMain.Name = "nlj";
			this.pnlMain.Size = new System.Drawing.Size(424, 291);
			this.pnlMain.TabIndex = 4;
			// 
			// AddObjectForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(424, 404);
			this.Controls.Add(this.pnlMain);
			this.Controls.Add(this.pnlBottom);
			this.Controls.Add(this.pnlTop);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(440, 440);
			this.Name = "AddObjectForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "frmAddObject";
			this.pnlTop.ResumeLayout(false);
			this.pnlBottom.ResumeLayout(false);
			this.tabControl.ResumeLayout(false);
			this.tabTables.ResumeLayout(false);
			this.tabViews.ResumeLayout(false);
			this.tabProcedures.ResumeLayout(false);
			this.tabSynonyms.ResumeLayout(false);
			this.pnlMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		System.Windows.Forms.DialogResult IAddObjectForm.ShowDialog()
		{
			// Exposes the modal Form.ShowDialog through the interface, so callers working only
			// with IAddObjectForm get the dialog result.
			return this.ShowDialog();
		}
	}
}
