/*
 * Lets the user pick tables, views, procedures and synonyms from a metadata structure and add them
 * to the active union subquery of a QueryBuilder. A combo box is filled depth-first with container
 * items, and choosing one refills the tree list with that container's children. Text typed in the
 * search box is debounced by a timer and then searched on a BackgroundWorker, which walks
 * containers and streams each match to the UI thread through an AutoResetEvent handshake.
 * prepareToShow binds the current AddObjectFormOptions and the node comparer, so the form's own
 * Show and ShowDialog run it before display.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using CyviNix.SyveVio;

#pragma warning disable 1591

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Dialog behind IAddObjectForm; Browsable(false) keeps it out of the designer's property
	/// browser.
	/// </summary>
	[Browsable(false)]
	public sealed class DevExpressAddObjectForm : XtraForm, IAddObjectForm
	{
		private LabelControl label;
		private Panel panel;
		private TreeList treeList;
		private ButtonEdit buttonEdit;
		/// <summary>
		/// Taken from QueryBuilder on every prepareToShow; its Updated event stays subscribed while
		/// held and is unsubscribed before replacement and in Dispose.
		/// </summary>
		private AddObjectFormOptions addObjectFormOptions;
		/// <summary>
		/// Created in the constructor rather than InitializeComponent; restarted on every text
		/// change so only a pause in typing triggers a search.
		/// </summary>
		private Timer timerFilter;
		/// <summary>
		/// Optional override; while null the QueryBuilder's structure is used.
		/// </summary>
		private MetadataStructure metadataStructure;
		/// <summary>
		/// Built in prepareToShow and used by treeList_CompareNodeValues, so it must exist before
		/// the tree list sorts.
		/// </summary>
		private DevExpressAddObjectForm.ObjectsNodesComparer nodesComparer;
		private SimpleButton buttonCancel;
		private SimpleButton buttonAdd;
		private ImageComboBoxEdit comboBoxObjectsTypes;
		private TreeListColumn columnMetadataObject;
		private Label label1;

		internal QueryBuilder QueryBuilder { get; private set; }

		public MetadataStructure MetadataStructure
		{
			get
			{
				return metadataStructure ?? QueryBuilder.MetadataStructure;
			}
			set
			{
				metadataStructure = value;
			}
		}

		public DevExpressAddObjectForm(QueryBuilder queryBuilder)
		{
			QueryBuilder = queryBuilder;
			this.InitializeComponent();
			this.timerFilter = new Timer();
			// 800 ms after the last keystroke.
			this.timerFilter.Interval = 800;
			this.timerFilter.Tick += this.timerFilter_Tick;
			// Runs after InitializeComponent so every control it localizes already exists.
			Helpers.Localizer.LocalizeForm(this);

			this.RightToLeft = queryBuilder.RightToLeft;
			this.RightToLeftLayout = queryBuilder.RightToLeftLayout;

			// Application.Idle is static and holds this handler, so Dispose must remove it or the
			// form stays referenced.
			Application.Idle += this.DevExpressAddObjectForm_Idle;
		}

		/// <summary>
		/// Hides the non-virtual Form.ShowDialog; a call through a Form or IAddObjectForm reference
		/// reaches the base method and skips prepareToShow.
		/// </summary>
		public DialogResult ShowDialog()
		{
			prepareToShow();
			return base.ShowDialog();
		}

		/// <summary>
		/// Hides Form.Show with the same rule as ShowDialog: only calls through this type run
		/// prepareToShow.
		/// </summary>
		public new void Show()
		{
			prepareToShow();
			base.Show();
		}


		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				Application.Idle -= DevExpressAddObjectForm_Idle;
				if (this.timerFilter != null)
				{
					this.timerFilter.Stop();
					this.timerFilter.Tick -= this.timerFilter_Tick;
					Helpers.Free(ref this.timerFilter);
				}

				if (this.workerThread != null)
				{
					if (this.workerThread.IsBusy)
					{
						// Setting the event wakes a worker blocked in WaitOne inside
						// searchRecursive so it can see the cancellation and finish.
						this.workerThread.CancelAsync();
						this.autoResetEvent.Set();
					}
					Helpers.Free(ref this.workerThread);
				}

				// Unsubscribing keeps the shared options object from holding this form after
				// disposal.
				if (this.addObjectFormOptions != null)
				{
					this.addObjectFormOptions.Updated -= this.addObjectFormOptions_Updated;
					this.addObjectFormOptions = null;
				}

				components?.Dispose();
			}
			base.Dispose(disposing);
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void buttonAdd_Click(object sender, EventArgs e)
		{
			addTreeListSelectionToUnionSubQuery();
		}

		// add selection from TreeList to query
		private void addTreeListSelectionToUnionSubQuery()
		{
			var subQuery = QueryBuilder.ActiveSubQuery.ActiveUnionSubquery;

			try
			{
				// BeginUpdate/EndUpdate batch all additions; the finally makes EndUpdate run even
				// if adding an object throws.
				subQuery.BeginUpdate();
				foreach (TreeListNode treeListNode in this.treeList.Selection)
				{
					MetadataStructureItem metadataStructureItem = treeListNode.Tag as MetadataStructureItem;
					// Only nodes tagged with an object-kind structure item are added; the show-all
					// node (tag -1) and the untagged no-objects node are skipped.
					if (metadataStructureItem != null && metadataStructureItem.MetadataItem != null && (metadataStructureItem.MetadataItem.Type &
						(MetadataType.Table | MetadataType.View | MetadataType.Procedure | MetadataType.Synonym)) > 0)
					{
						metadataStructureItem.LoadChildItems();
						addNodeRecursive((MetadataObject)metadataStructureItem.MetadataItem, subQuery);
					}
				}
			}
			finally
			{
				subQuery.EndUpdate();
			}
		}


		/// <summary>
		/// Procedures are given an alias token equal to their own name, other objects a null alias;
		/// when AddObject returns null no links are created, otherwise each enabled BehaviorOptions
		/// link rule is applied in turn.
		/// </summary>
		private void addNodeRecursive(MetadataObject metadataObject, UnionSubQuery subQuery)
		{
			AstTokenIdentifier tokenAlias = null;
			if (metadataObject.Type == MetadataType.Procedure)
				tokenAlias = new AstTokenIdentifier(QueryBuilder.SQLContext, metadataObject.Name);

			var dataSourceObject = (DataSourceObject)subQuery.AddObject(metadataObject, tokenAlias);
			if (dataSourceObject != null)
			{
				if (QueryBuilder.BehaviorOptions.CreateLinksFromForeignKeys)
					subQuery.AddFKLinksForObject(dataSourceObject);
				if (QueryBuilder.BehaviorOptions.CreateLinksByIdenticalFieldNames)
					subQuery.AddIdenticalFieldsLinksForObject(dataSourceObject);
				if (QueryBuilder.BehaviorOptions.AddLinkedObjects)
					subQuery.AddLinkedObjectsFor(dataSourceObject);
			}
		}


		/// <summary>
		/// Also called from addObjectFormOptions_Updated, so changes to the options while the form
		/// is open re-apply size, position and images immediately.
		/// </summary>
		private void prepareToShow()
		{
			if (this.addObjectFormOptions != null)
				this.addObjectFormOptions.Updated -= this.addObjectFormOptions_Updated;
			this.addObjectFormOptions = QueryBuilder.AddObjectFormOptions;
			this.addObjectFormOptions.Updated += this.addObjectFormOptions_Updated;
			this.nodesComparer = new ObjectsNodesComparer(this.addObjectFormOptions);

			this.StartPosition = addObjectFormOptions.Position;
			this.MinimumSize = addObjectFormOptions.MinimumSize;
			this.Width = addObjectFormOptions.Width;
			this.Height = addObjectFormOptions.Height;
			this.treeList.SelectImageList = addObjectFormOptions.ImageListSmall;
			this.comboBoxObjectsTypes.Properties.SmallImages = addObjectFormOptions.ImageListSmall;
		}

		void DevExpressAddObjectForm_Idle(object sender, EventArgs e)
		{
			// Re-evaluated on every idle pass, so the Add button follows the tree selection
			// without selection events.
			this.buttonAdd.Enabled = this.treeList.Selection.Count > 0;
		}

		/// <summary>
		/// Every path ends in break, so only the first selected node is inspected: the show-all
		/// node (int tag -1) starts a show-all search, a container item selects its combo entry
		/// (which refills the tree through SelectedIndexChanged), and an object item adds the whole
		/// selection.
		/// </summary>
		private void treeList_DoubleClick(object sender, EventArgs e)
		{
			var selection = this.treeList.Selection;
			var count = selection.Count;
			for (var i = 0; i < count; i++)
			{
				var treeListNode = selection[0];
				var mdStructureItem = treeListNode.Tag as MetadataStructureItem;
				if (mdStructureItem == null)
				{
					if (treeListNode.Tag is int && (int)treeListNode.Tag == -1)
						metadataSearch(Constants.strShowAllObjects);
					break;
				}

				if (mdStructureItem.MetadataItem == null ||
					(mdStructureItem.MetadataItem.Type &
					 (MetadataType.Table | MetadataType.View | MetadataType.Procedure | MetadataType.Synonym)) == 0)
				{
					foreach (ImageComboBoxItem comboBoxItem in this.comboBoxObjectsTypes.Properties.Items)
					{
						// Reference comparison works because fillComboBoxRecursive stores the
						// structure item itself as the combo value; a container absent from the
						// combo leaves the selection unchanged.
						if (comboBoxItem.Value == mdStructureItem)
						{
							this.comboBoxObjectsTypes.SelectedItem = comboBoxItem;
							break;
						}
					}

					break;
				}

				addTreeListSelectionToUnionSubQuery();
				break;
			}
		}

		private void treeList_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// One selected node behaves like a double click; several are all added as with the
				// Add button.
				if (this.treeList.Selection.Count == 1)
					this.treeList_DoubleClick(this, EventArgs.Empty);
				else if (this.treeList.Selection.Count > 1)
					this.buttonAdd_Click(this, EventArgs.Empty);
			}
		}


		private void treeList_CompareNodeValues(object sender, CompareNodeValuesEventArgs e)
		{
			// The column's SortMode is Custom, so the tree list asks this handler for every node
			// comparison.
			e.Result = this.nodesComparer.Compare(e.Node1, e.Node2);
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			if (Visible)
			{
				this.comboBoxObjectsTypes.Enabled = true;
				// Clearing the text fires TextChanged and restarts the timer; the later tick sees
				// an empty pattern and routes to buttonEdit_ButtonClick.
				this.buttonEdit.Text = string.Empty;
				this.fillAndFilterTreeList();
			}
			else
			{
				// On hide the current size is written back into the options inside
				// BeginUpdate/EndUpdate, so the next showing opens at that size.
				var props = QueryBuilder.AddObjectFormOptions;
				props.BeginUpdate();
				try
				{
					props.Width = Width;
					props.Height = Height;
				}
				finally
				{
					props.EndUpdate();
				}
			}

			base.OnVisibleChanged(e);
		}

		// Fill ComboBox with object containers and select the first one
		private void fillAndFilterTreeList()
		{
			using (new CursorKeeper(Cursors.WaitCursor))
			{
				// Items are cleared first; selecting index 0 afterwards fires
				// SelectedIndexChanged, which fills the tree for that container.
				this.comboBoxObjectsTypes.Properties.Items.Clear();
				if (QueryBuilder.SyntaxProvider != null)
				{
					this.MetadataStructure.LoadChildItems();
					this.fillComboBoxRecursive(this.MetadataStructure);

					if (this.comboBoxObjectsTypes.Properties.Items.Count > 0)
						this.comboBoxObjectsTypes.SelectedIndex = 0;
				}
			}
		}

		/// <summary>
		/// filling only combobox
		/// </summary>
		/// <param name="item"></param>
		private void fillComboBoxRecursive(MetadataStructureItem item)
		{
			// Pre-order walk: items with a null MetadataItem or a server, database, schema or
			// package type are added, each parent before its children, which are sorted first;
			// comboBoxObjectsTypes_DrawItem indents each entry by depth. The empty check can only
			// succeed in the top call, because nested calls happen only after an Add; then the
			// combo is disabled and the tree is filled from the root structure.
			foreach (MetadataStructureItem childItem in item.Items)
			{
				if (childItem.MetadataItem != null &&
					(childItem.MetadataItem.Type &
					 (MetadataType.Server | MetadataType.Database | MetadataType.Schema | MetadataType.Package)) <= 0)
					continue;

				childItem.LoadChildItems();
				childItem.Items.Sort(new ObjectsStructureItemsComparer(this.addObjectFormOptions)); // sorting as required by addObjectFormOptions.SortingType property
				comboBoxObjectsTypes.Properties.Items.Add(new ImageComboBoxItem(childItem.GetDisplayCaption(), childItem, childItem.GetDisplayImageIndex()));
				fillComboBoxRecursive(childItem);
			}

			if (comboBoxObjectsTypes.Properties.Items.Count == 0)
			{
				this.comboBoxObjectsTypes.Enabled = false;
				fillTreeListRecursive();
			}

		}

		/// <summary>
		/// filling only treelist
		/// </summary>
		private void fillTreeListRecursive()
		{
			// Not recursive: lists the children of the selected container, or of MetadataStructure
			// when nothing is selected, between BeginSort and EndSort so sorting runs once. If any
			// child is not an object (null item or container type), a show-all node tagged -1 is
			// added at index 0; ObjectsNodesComparer sorts non-item tags first, which keeps it on
			// top. Example: a schema holding two tables and a package gets the show-all node.
			this.treeList.Nodes.Clear();
			this.treeList.BeginSort();
			MetadataStructureItem selectedObjectContainer = null;
			if (this.comboBoxObjectsTypes.SelectedIndex != -1)
				selectedObjectContainer = ((ImageComboBoxItem)this.comboBoxObjectsTypes.SelectedItem).Value as MetadataStructureItem;
			if (selectedObjectContainer == null)
				selectedObjectContainer = this.MetadataStructure;

			if (selectedObjectContainer != null)
			{
				// fill TreeList
				var allObjects = true;
				foreach (MetadataStructureItem childItem in selectedObjectContainer.Items)
				{
					var childNode = this.treeList.AppendNode(new object[] { childItem.GetDisplayCaption() }, null, childItem);
					childNode.SelectImageIndex = childNode.ImageIndex = childItem.GetDisplayImageIndex();
					if (childItem.MetadataItem == null ||
						(childItem.MetadataItem.Type & (MetadataType.Table | MetadataType.View | MetadataType.Procedure | MetadataType.Synonym)) == 0)
						allObjects = false;
				}

				if (!allObjects)
				{
					var rootNode = this.treeList.AppendNode(new object[] { Helpers.Localizer.GetString("AddObjectFormRootNodeCaption", Constants.strShowAllObjects) }, null, -1);
					rootNode.SelectImageIndex = rootNode.ImageIndex = 14;
					this.treeList.SetNodeIndex(rootNode, 0);
				}
			}

			this.treeList.EndSort();
		}

		/// <summary>
		/// Exposes the form itself to callers of IAddObjectForm.
		/// </summary>
		Form IAddObjectForm.GetForm()
		{
			return this;
		}

		private void addObjectFormOptions_Updated(object sender, System.EventArgs e)
		{
			prepareToShow();
		}

		private void comboBoxObjectsTypes_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			fillTreeListRecursive();
		}

		/// <summary>
		/// Indents each entry by one row height per ancestor between it and its structure root.
		/// Example: a schema under a database under the root walks schema.Parent = database
		/// (+height), then database.Parent = root (stop), so offset is one row height. The image
		/// fills a square of row height at the offset, the text follows it, and Handled suppresses
		/// default drawing.
		/// </summary>
		private void comboBoxObjectsTypes_DrawItem(object sender, DevExpress.XtraEditors.ListBoxDrawItemEventArgs e)
		{
			GraphicsCache cache = e.Cache;
			Rectangle bounds = e.Bounds;
			e.Appearance.DrawBackground(cache, bounds);

			if (e.Index != -1)
			{
				MetadataStructureOptions metadataStructureOptions = this.MetadataStructure.Options;
				var itemValue = (MetadataStructureItem)this.comboBoxObjectsTypes.Properties.Items[e.Index].Value;
				var offsetCounter = 0;
				MetadataStructureItem parent;
				for (parent = itemValue.Parent; parent != null && parent != itemValue.Structure; parent = parent.Parent)
				{
					offsetCounter += e.Bounds.Height;
				}

				var imageRect = e.Bounds;
				imageRect.X += offsetCounter;
				imageRect.Width = e.Bounds.Height;

				var textBounds = e.Bounds;
				textBounds.X += (e.Bounds.Height + offsetCounter);
				textBounds.Width -= (e.Bounds.Height + offsetCounter);

				var imageIndex = itemValue.GetDisplayImageIndex();
				if (metadataStructureOptions.ImageList != null && imageIndex != -1)
					metadataStructureOptions.ImageList.Draw(e.Graphics, imageRect.X, imageRect.Y, imageIndex);

				TextRenderer.DrawText(e.Graphics, itemValue.GetDisplayCaption(), this.comboBoxObjectsTypes.Font, textBounds, e.Appearance.ForeColor, TextFormatFlags.Default);
			}

			e.Handled = true;
		}

		private void buttonEdit_TextChanged(object sender, EventArgs e)
		{
			// Buttons[0] is the only editor button created in InitializeComponent, the
			// clear/cancel glyph.
			var clearButton = this.buttonEdit.Properties.Buttons[0];
			var hasText = !string.IsNullOrEmpty(this.buttonEdit.Text);
			clearButton.Enabled = hasText;
			// Stop then Start resets the interval: typing "ord" quickly yields one search 800 ms
			// after the "d".
			this.timerFilter.Stop();
			this.timerFilter.Start();
		}

		private void buttonEdit_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				e.Handled = e.SuppressKeyPress = true;
				// Lowercased because searchRecursive matches against lowercased object names.
				metadataSearch((this.buttonEdit.Text.ToLower()));
			}
			else if (e.KeyCode == Keys.Escape)
			{
				e.Handled = e.SuppressKeyPress = true;
				// Escape cancels a running search or, when none runs, restores the container view.
				this.buttonEdit_ButtonClick();
			}

		}

		private void buttonEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			this.timerFilter.Stop();
			this.buttonEdit_ButtonClick();
		}

		private void timerFilter_Tick(object sender, EventArgs e)
		{
			// Stopping first makes the timer fire once per pause instead of repeatedly.
			timerFilter.Stop();
			metadataSearch(this.buttonEdit.Text.ToLower());
		}


		private void metadataSearch(string searchPattern)
		{
			if (this.QueryBuilder.SyntaxProvider == null)
				return;

			// Single-character patterns are ignored and an empty one restores the container view;
			// only the show-all constant passes with length 1 or less.
			if (searchPattern.Length <= 1 && searchPattern != Constants.strShowAllObjects)
			{
				if (searchPattern.Length == 0)
					this.buttonEdit_ButtonClick();
				return;
			}

			// search using background worker
			if (this.structureRoot == null)
			{
				// Built lazily for the first search from QueryBuilder.MetadataContainer and the
				// form's structure options; buttonEdit_ButtonClick releases it, and while it
				// exists the form counts as being in search view.
				var ms = new MetadataStructure();
				this.structureRoot = ms;
				ms.MetadataItem = this.QueryBuilder.MetadataContainer;
				ms.Options = this.MetadataStructure.Options;
				ms.Assign(this.MetadataStructure);
			}

			if (this.workerThread == null)
			{
				this.workerThread = new BackgroundWorker();
				this.workerThread.DoWork += this.workerThread_DoWork;
				this.workerThread.RunWorkerCompleted += this.workerThread_RunWorkerCompleted;
				this.workerThread.ProgressChanged += this.workerThread_ProgressChanged;

				this.workerThread.WorkerReportsProgress = true;
				this.workerThread.WorkerSupportsCancellation = true;
			}

			// cancel previous search
			if (this.workerThread.IsBusy)
			{
				// Set releases a worker waiting on the handshake; the DoEvents loop pumps messages
				// so ProgressChanged and RunWorkerCompleted, which run on the UI thread, can
				// complete until IsBusy clears.
				this.workerThread.CancelAsync();
				this.autoResetEvent.Set();
				while (this.workerThread.IsBusy)
					Application.DoEvents();
			}

			MetadataStructureItem parent = null;
			if (this.comboBoxObjectsTypes.SelectedIndex != -1)
				parent = (MetadataStructureItem)((ImageComboBoxItem)comboBoxObjectsTypes.SelectedItem).Value;
			if (parent == null)
				parent = this.structureRoot;

			// The combo stays disabled during the search and the clear button stays enabled so the
			// search can be cancelled.
			this.comboBoxObjectsTypes.Enabled = false;
			this.buttonEdit.Properties.Buttons[0].Enabled = true;
			this.treeList.Nodes.Clear();
			this.Cursor = Cursors.WaitCursor;
			this.workerThread.RunWorkerAsync(new object[] { parent, searchPattern } );
		}

		/// <summary>
		/// stops the search and shows the objects of the selected container again
		/// </summary>
		private void buttonEdit_ButtonClick()
		{
			var provider = this.QueryBuilder.SyntaxProvider;
			if (provider != null && this.structureRoot != null)
			{
				var worker = this.workerThread;
				if (worker != null)
				{
					if (worker.IsBusy)
					{
						worker.CancelAsync();
						this.autoResetEvent.Set();
						while (this.workerThread.IsBusy)
							Application.DoEvents();
						return;
					}
				}

				this.buttonEdit.Text = string.Empty;
				this.treeList.Nodes.Clear();
				if (comboBoxObjectsTypes.Properties.Items.Count > 0)
					this.comboBoxObjectsTypes.Enabled = true;
				this.fillTreeListRecursive();

				Helpers.Free(ref structureRoot);
			}
		}

		/// <summary>
		/// Runs on the worker thread; the argument is the { parent, pattern } array from
		/// metadataSearch, and Result is true only when the walk finished without cancellation.
		/// </summary>
		private void workerThread_DoWork(object sender, DoWorkEventArgs e)
		{
			var worker = sender as BackgroundWorker;
			var parent = (MetadataStructureItem)((object[])e.Argument)[0];
			var searchPattern = (string)((object[])e.Argument)[1];

			if (!this.searchRecursive(worker, searchPattern, parent))
				e.Cancel = true;

			e.Result = !e.Cancel;
		}

		/// <summary>
		/// Depth-first; only items with a null MetadataItem or a Root, Database or Schema type are
		/// expanded, so objects return true at once. Cancellation is checked on entry to each call,
		/// and a false result unwinds the whole walk.
		/// </summary>
		private bool searchRecursive(BackgroundWorker worker, string pattern, MetadataStructureItem parent)
		{
			if (worker.CancellationPending)
				return false;

			if (parent.MetadataItem != null)
			{
				switch (parent.MetadataItem.Type)
				{
					case MetadataType.Root:
					case MetadataType.Database:
					case MetadataType.Schema:
						break;
					default:
						return true;
				}
			}

			parent.LoadChildItems();
			foreach (MetadataStructureItem item in parent.Items)
			{
				if (item.MetadataItem != null && (item.MetadataItem.Type & (MetadataType.Table | MetadataType.View |
																			MetadataType.Procedure | MetadataType.Synonym)) > 0)
				{

					if (pattern == Constants.strShowAllObjects || item.MetadataItem.Name.ToLower().Contains(pattern))
					{
						// Reset clears any stale signal so WaitOne really blocks until
						// ProgressChanged has appended this item, which keeps the UI thread to one
						// pending match.
						this.autoResetEvent.Reset();
						worker.ReportProgress(0, item);
						this.autoResetEvent.WaitOne();
					}
				}
				if (!searchRecursive(worker, pattern, item))
					return false;
			}

			return true;
		}

		private void workerThread_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			var item = (MetadataStructureItem)e.UserState;
			// Search results show the full name rather than the display caption, since they may
			// come from different containers.
			var childNode = this.treeList.AppendNode(new object[] { item.MetadataItem.NameFull }, null, item);
			childNode.SelectImageIndex = childNode.ImageIndex = item.GetDisplayImageIndex();
			this.treeList.Invalidate();
			Application.DoEvents();

			// Must come after the node is appended; it lets the worker continue to the next match.
			this.autoResetEvent.Set();
		}

		private void workerThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			this.Cursor = Cursors.Default;
			// Result is read only when not cancelled, because RunWorkerCompletedEventArgs.Result
			// throws when the operation was cancelled. The no-objects node has no tag, so the Add
			// and double-click paths ignore it.
			if (!e.Cancelled && (bool)e.Result)
				if (this.treeList.Nodes.Count == 0)
					this.treeList.AppendNode(new object[] { Helpers.Localizer.GetString("AddObjectFormNoObjectsFound", Constants.strNoObjectsFound) }, null);

			if (comboBoxObjectsTypes.Properties.Items.Count > 0)
				this.comboBoxObjectsTypes.Enabled = true;
			this.buttonEdit.Properties.Buttons[0].Enabled = !string.IsNullOrEmpty(this.buttonEdit.Text);
		}

		/// <summary>
		/// Designer layout and event wiring; the tree list allows multi-select and sorts its single
		/// column in Custom mode, which routes comparisons to treeList_CompareNodeValues.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CyviNix.SyveVio.DevExpressAddObjectForm));
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			this.panel = new System.Windows.Forms.Panel();
			this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.buttonAdd = new DevExpress.XtraEditors.SimpleButton();
			this.label = new DevExpress.XtraEditors.LabelControl();
			this.treeList = new DevExpress.XtraTreeList.TreeList();
			this.columnMetadataObject = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.buttonEdit = new DevExpress.XtraEditors.ButtonEdit();
			this.comboBoxObjectsTypes = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.label1 = new System.Windows.Forms.Label();
			this.panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxObjectsTypes.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// panel
			// 
			this.panel.Controls.Add(this.buttonCancel);
			this.panel.Controls.Add(this.buttonAdd);
			this.panel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel.Location = new System.Drawing.Point(0, 391);
			this.panel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.panel.Name = "panel";
			this.panel.Size = new System.Drawing.Size(491, 46);
			this.panel.TabIndex = 3;
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(404, 11);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Text = "&Close";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonAdd
			// 
			this.buttonAdd.Location = new System.Drawing.Point(12, 11);
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.Size = new System.Drawing.Size(200, 23);
			this.buttonAdd.TabIndex = 0;
			this.buttonAdd.Text = "Add";
			this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
			// 
			// label
			// 
			this.label.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.label.Dock = System.Windows.Forms.DockStyle.Top;
			this.label.Location = new System.Drawing.Point(0, 0);
			this.label.Name = "label";
			this.label.Padding = new System.Windows.Forms.Padding(12, 0, 0, 0);
			this.label.Size = new System.Drawing.Size(491, 34);
			this.label.TabIndex = 5;
			this.label.Text = "Select the object to add to the query design:";
			// 
			// treeList
			// 
			this.treeList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
																		  | System.Windows.Forms.AnchorStyles.Left)
																		 | System.Windows.Forms.AnchorStyles.Right)));
			this.treeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
			this.columnMetadataObject});
			this.treeList.Location = new System.Drawing.Point(12, 64);
			this.treeList.Name = "treeList";
			this.treeList.OptionsBehavior.AllowExpandOnDblClick = false;
			this.treeList.OptionsBehavior.AllowIncrementalSearch = true;
			this.treeList.OptionsBehavior.Editable = false;
			this.treeList.OptionsBehavior.ShowToolTips = false;
			this.treeList.OptionsSelection.EnableAppearanceFocusedRow = false;
			this.treeList.OptionsSelection.InvertSelection = true;
			this.treeList.OptionsSelection.MultiSelect = true;
			this.treeList.OptionsView.ShowColumns = false;
			this.treeList.OptionsView.ShowHorzLines = false;
			this.treeList.OptionsView.ShowIndicator = false;
			this.treeList.OptionsView.ShowRoot = false;
			this.treeList.OptionsView.ShowVertLines = false;
			this.treeList.Size = new System.Drawing.Size(467, 296);
			this.treeList.TabIndex = 2;
			this.treeList.DoubleClick += new System.EventHandler(this.treeList_DoubleClick);
			this.treeList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeList_KeyDown);
			this.treeList.CompareNodeValues += new DevExpress.XtraTreeList.CompareNodeValuesEventHandler(this.treeList_CompareNodeValues);
			// 
			// columnMetadataObject
			// 
			this.columnMetadataObject.Caption = "treeListColumn1";
			this.columnMetadataObject.FieldName = "treeListColumn1";
			this.columnMetadataObject.Name = "columnMetadataObject";
			this.columnMetadataObject.Visible = true;
			this.columnMetadataObject.VisibleIndex = 0;
			this.columnMetadataObject.SortOrder = System.Windows.Forms.SortOrder.Ascending;
			this.columnMetadataObject.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
			// 
			// buttonEdit
			// 
			this.buttonEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
																		   | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonEdit.Location = new System.Drawing.Point(32, 366);
			this.buttonEdit.Name = "buttonEdit";
			this.buttonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, false, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("buttonEdit.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
			this.buttonEdit.Size = new System.Drawing.Size(447, 22);
			this.buttonEdit.TabIndex = 0;
			this.buttonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_ButtonClick);
			this.buttonEdit.TextChanged += new System.EventHandler(this.buttonEdit_TextChanged);
			this.buttonEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonEdit_KeyDown);
			// 
			// comboBoxObjectsTypes
			// 
			this.comboBoxObjectsTypes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
																					  | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBoxObjectsTypes.Location = new System.Drawing.Point(12, 37);
			this.comboBoxObjectsTypes.Name = "comboBoxObjectsTypes";
			this.comboBoxObjectsTypes.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxObjectsTypes.Size = new System.Drawing.Size(467, 20);
			this.comboBoxObjectsTypes.TabIndex = 1;
			this.comboBoxObjectsTypes.SelectedIndexChanged += new System.EventHandler(this.comboBoxObjectsTypes_SelectedIndexChanged);
			this.comboBoxObjectsTypes.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.comboBoxObjectsTypes_DrawItem);
			// 
			// label1
			// 
			this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
			this.label1.Location = new System.Drawing.Point(10, 365);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(20, 23);
			this.label1.TabIndex = 3;
			// 
			// AddObjectForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(491, 437);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.comboBoxObjectsTypes);
			this.Controls.Add(this.buttonEdit);
			this.Controls.Add(this.treeList);
			this.Controls.Add(this.label);
			this.Controls.Add(this.panel);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(430, 430);
			this.Name = "AddObjectForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Add";
			this.panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxObjectsTypes.Properties)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Orders combo children by SortingType: name modes compare captions ignoring case; type
		/// modes compare by Helpers.CompareMetadataItemsTypes then caption, putting items without a
		/// MetadataItem first; any other mode treats every pair as equal.
		/// </summary>
		private class ObjectsStructureItemsComparer : IComparer<MetadataStructureItem>
		{
			private readonly AddObjectFormOptions addObjectFormOptions;

			public ObjectsStructureItemsComparer(AddObjectFormOptions props)
			{
				this.addObjectFormOptions = props;
			}

			public int Compare(MetadataStructureItem node1, MetadataStructureItem node2)
			{
				switch (addObjectFormOptions.SortingType)
				{
					case ObjectsSortingType.Name:
					case ObjectsSortingType.NameExceptFields:
						return String.Compare(node1.GetDisplayCaption(), node2.GetDisplayCaption(), StringComparison.OrdinalIgnoreCase);
					case ObjectsSortingType.TypeName:
					case ObjectsSortingType.TypeNameExceptFields:
						var mdItem1 = node1.MetadataItem;
						var mdItem2 = node2.MetadataItem;
						if ((mdItem1 != null) && (mdItem2 != null))
						{
							var result = Helpers.CompareMetadataItemsTypes(mdItem1, mdItem2);
							if (result == 0)
								result = string.Compare(node1.GetDisplayCaption(), node2.GetDisplayCaption(), StringComparison.OrdinalIgnoreCase);
							return result;
						}

						if (mdItem1 == null && mdItem2 == null)
							return string.Compare(node1.GetDisplayCaption(), node2.GetDisplayCaption(), StringComparison.OrdinalIgnoreCase);
						if (mdItem1 == null)
							return -1;
						return 1;
					default:
						return 0;
				}
			}
		}

		/// <summary>
		/// Applies the same rules as ObjectsStructureItemsComparer to tree nodes by their tags, and
		/// additionally sorts nodes without a structure-item tag before all others.
		/// </summary>
		private class ObjectsNodesComparer : IComparer
		{
			private readonly AddObjectFormOptions addObjectFormOptions;

			public ObjectsNodesComparer(AddObjectFormOptions props)
			{
				this.addObjectFormOptions = props;
			}

			public int Compare(object x, object y)
			{
				var xItem = ((TreeListNode)x).Tag as MetadataStructureItem;
				var yItem = ((TreeListNode)y).Tag as MetadataStructureItem;

				if (xItem == null && yItem == null)
					return 0;
				if (xItem == null)
					return -1;
				if (yItem == null)
					return 1;
				if (this.addObjectFormOptions.SortingType == ObjectsSortingType.Name ||
					this.addObjectFormOptions.SortingType == ObjectsSortingType.NameExceptFields)
				{
					return String.Compare(xItem.GetDisplayCaption(), yItem.GetDisplayCaption(), StringComparison.OrdinalIgnoreCase);
				}

				if (this.addObjectFormOptions.SortingType == ObjectsSortingType.TypeName ||
					this.addObjectFormOptions.SortingType == ObjectsSortingType.TypeNameExceptFields)
				{
					var mdItem1 = xItem.MetadataItem;
					var mdItem2 = yItem.MetadataItem;
					if ((mdItem1 != null) && (mdItem2 != null))
					{
						var result = Helpers.CompareMetadataItemsTypes(mdItem1, mdItem2);
						if (result == 0)
							result = String.Compare(xItem.GetDisplayCaption(), yItem.GetDisplayCaption(), StringComparison.OrdinalIgnoreCase);
						return result;
					}

					if (mdItem1 == null && mdItem2 == null)
						return string.Compare(xItem.GetDisplayCaption(), yItem.GetDisplayCaption(), StringComparison.OrdinalIgnoreCase);
					if (mdItem1 == null)
						return -1;
					return 1;
				}

				return 0;
			}
		}

		private MetadataStructure structureRoot;
		/// <summary>
		/// Handshake between the worker and the UI thread; starts unsignaled.
		/// </summary>
		private System.Threading.AutoResetEvent autoResetEvent = new System.Threading.AutoResetEvent(false);
		/// <summary>
		/// Created on the first search and reused for later ones.
		/// </summary>
		private BackgroundWorker workerThread;
		private IContainer components;
	}

}
