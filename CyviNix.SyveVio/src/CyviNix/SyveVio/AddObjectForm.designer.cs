namespace CyviNix.SyveVio
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	using CyviNix.SyveVio.Properties;

	public partial class AddObjectForm : Form, IAddObjectForm
	{
		internal QueryBuilder OwnerBuilder { get; private set; }

		/// <summary>Gets or sets the metadata structure to use for adding objects</summary>
		public MetadataStructure MetadataStructure
		{
			get { return _metadataStructure ?? OwnerBuilder.MetadataStructure; }
			set { _metadataStructure = value; }
		}

		/// <summary>Initializes a new instance of the <see cref = "AddObjectForm" /> class</summary>
		/// <param name = "queryBuilder">The query builder</param>
		public AddObjectForm(QueryBuilder queryBuilder)
		{
			OwnerBuilder = queryBuilder;
			InitializeComponent();

			_searchTimer = new Timer();
			_searchTimer.Interval = 800;
			_searchTimer.Tick += _searchTimer_Tick;

			Helpers.Localizer.LocalizeForm(this);
			RightToLeft = queryBuilder.RightToLeft;
			RightToLeftLayout = queryBuilder.RightToLeftLayout;

			Application.Idle += Application_Idle;
		}

		/// <summary>Applies the settings and shows the form as a modal dialog</summary>
		/// <returns>The dialog result</returns>
		public new DialogResult ShowDialog()
		{
			ShowSettings();
			return base.ShowDialog();
		}

		/// <summary>Applies the settings and shows the form</summary>
		public new void Show()
		{
			ShowSettings();
			base.Show();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				Application.Idle -= Application_Idle;

				if (_searchTimer != null)
				{
					_searchTimer.Stop();
					_searchTimer.Tick -= _searchTimer_Tick;
					Helpers.Free(ref _searchTimer);
				}

				if (_backgroundWorker != null)
				{
					if (_backgroundWorker.IsBusy)
					{
						_backgroundWorker.CancelAsync();
						_searchingMRE.Set();
					}
					
					Helpers.Free(ref _backgroundWorker);
				}

				if (_addObjectFormOptions != null)
				{
					_addObjectFormOptions.Updated -= AddObjectFormOptions_Updated;
					_addObjectFormOptions = null;
				}

				if (components != null)
					components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>The closing button is clicked</summary>
		/// <param name = "sender">The event's sender</param>
		/// <param name = "e">The event's args</param>
		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>The ok button is clicked</summary>
		/// <param name = "sender">The event's sender</param>
		/// <param name = "e">The event's args</param>
		private void btnOk_Click(object sender, EventArgs e)
		{
			AddSelectedObjects();
		}

		/// <summary>Adds the currently selected objects</summary>
		private void AddSelectedObjects()
		{
			var sq = OwnerBuilder.ActiveSubQuery.ActiveUnionSubquery;

			using (new UpdateRegion(sq))
			{
				foreach (var selectedIndex in _lvObjects.SelectedIndices)
				{
					var item = _filteredItems[(int)selectedIndex];
					if (item != null && item.MetadataItem != null)
						if (((int)item.MetadataItem.Type & (int)MetadataType.Objects) > 0)
						{
							item.LoadChildItems();
							_AddObject((MetadataObject)item.MetadataItem, sq);
						}
				}
			}
		}
		
		/// <summary>Adds a metadata object to the sub-query and creates its links</summary>
		/// <param name = "metadataObject">The metadata object to add</param>
		/// <param name = "subQuery">The sub-query to add the object to</param>
		private void _AddObject(MetadataObject metadataObject, UnionSubQuery subQuery)
		{
			AstTokenIdentifier identifier = null;
			if (metadataObject.Type == MetadataType.Procedure)
				identifier = new AstTokenIdentifier(OwnerBuilder.SQLContext, metadataObject.Name);

			var dataObject = subQuery.AddObject(metadataObject, identifier);
			if (dataObject == null)
				return;

			if (OwnerBuilder.BehaviorOptions.CreateLinksFromForeignKeys)
				subQuery.AddFKLinksForObject(dataObject);

			if (OwnerBuilder.BehaviorOptions.CreateLinksByIdenticalFieldNames)
				subQuery.AddIdenticalFieldsLinksForObject(dataObject);

			if (OwnerBuilder.BehaviorOptions.AddLinkedObjects)
				subQuery.AddLinkedObjectsFor(dataObject);
		}

		/// <summary>Shows the settings</summary>
		private void ShowSettings()
		{
			if (_addObjectFormOptions != null)
				_addObjectFormOptions.Updated -= AddObjectFormOptions_Updated;

			_addObjectFormOptions = OwnerBuilder.AddObjectFormOptions;

			_addObjectFormOptions.Updated += AddObjectFormOptions_Updated;
			StartPosition = _addObjectFormOptions.Position;

			MinimumSize = _addObjectFormOptions.MinimumSize;
			Width = _addObjectFormOptions.Width;
			Height = _addObjectFormOptions.Height;

			_lvObjects.SmallImageList = _addObjectFormOptions.ImageListSmall;
			_lvObjects.LargeImageList = _addObjectFormOptions.ImageListLarge;
			_lvObjects.View = View.Details;
		}

		/// <summary>An application event occurs</summary>
		/// <param name = "sender">The object that raised the event</param>
		/// <param name = "e">The event arguments</param>
		private void Application_Idle(object sender, EventArgs e)
		{
			_btnOk.Enabled = _lvObjects.SelectedIndices.Count > 0;
		}

		/// <summary>An item of the list view is activated</summary>
		/// <param name = "sender">The object that raised the event</param>
		/// <param name = "e">The event arguments</param>
		private void comTree_SelectedIndexChanged(object sender, EventArgs e)
		{
			var indices = _lvObjects.SelectedIndices;
			if (indices.Count == 0)
				return;

			var item = _filteredItems[indices[0]];

			if (item == null)
			{
				_BackgroundSearch(string.Empty);
				return;
			}

			if (item.MetadataItem != null)
				if ((item.MetadataItem.Type & MetadataType.Objects) != 0)
				{
					AddSelectedObjects();
					return;
				}

			foreach (MetadataStructureItem comboItem in _cbLoadObjectsFrom.Items)
			{
				if (comboItem == item)
				{
					_cbLoadObjectsFrom.SelectedItem = comboItem;
					return;
				}
			}
		}

		/// <summary>A key is pressed in the 'list view'</summary>
		/// <param name = "sender">The object that raised the event</param>
		/// <param name = "e">The event arguments</param>
		private void lvObjects_KeyDown(object sender, KeyEventArgs e)
		{
			var key = e.KeyCode;
			switch (key)
			{
				case Keys.Enter:
					if (_lvObjects.SelectedIndices.Count == 1)
						comTree_SelectedIndexChanged(this, EventArgs.Empty);
					else
						if (_lvObjects.SelectedIndices.Count > 1)
							btnOk_Click(this, EventArgs.Empty);
					break;
			}
		}

		/// <summary>Occurs when the form is shown or hidden</summary>
		/// <param name = "e">A System.EventArgs that contains the event data</param>
		protected override void OnVisibleChanged(EventArgs e)
		{
			if (Visible)
			{
				_cbLoadObjectsFrom.Enabled = true;
				_tbSearch.Text = string.Empty;
				_LoadObjectsFromItems();
			}
			else
			{
				var addObjectFormOptions = OwnerBuilder.AddObjectFormOptions;
				using (new UpdateRegion(addObjectFormOptions))
				{
					addObjectFormOptions.Width = Width;
					addObjectFormOptions.Height = Height;
				}
			}

			base.OnVisibleChanged(e);
		}

		/// <summary>Fills the list of sources to load objects from</summary>
		private void _LoadObjectsFromItems()
		{
			using (new CursorKeeper(Cursors.WaitCursor))
			{
				var comToSyn = _cbLoadObjectsFrom;
				comToSyn.Items.Clear();

				if (OwnerBuilder.SyntaxProvider != null)
				{
					this.MetadataStructure.LoadChildItems();
					_FillComTree(this.MetadataStructure);

					if (_cbLoadObjectsFrom.Items.Count > 0)
						_cbLoadObjectsFrom.SelectedIndex = 0;
				}
			}

			_tbSearch.Focus();
		}

		/// <summary>Fills the object tree</summary>
		/// <param name = "metadataStructureItem">The metadata structure item</param>
		private void _FillComTree(MetadataStructureItem metadataStructureItem)
		{
			foreach (var item in metadataStructureItem.Items)
			{
				var metadataItem = item.MetadataItem;
				if (metadataItem != null)
					if (((int)metadataItem.Type & (int)MetadataType.Namespaces) <= 0)
						continue;

				item.LoadChildItems();
				item.Items.Sort(new ObjectSortComparer(_addObjectFormOptions));

				_cbLoadObjectsFrom.Items.Add(item);

				_FillComTree(item);
			}

			if (_cbLoadObjectsFrom.Items.Count == 0)
			{
				_cbLoadObjectsFrom.Enabled = false;
				_UpdateList();
			}
		}

		/// <summary>Fills the list view with the items of the selected source</summary>
		private void _UpdateList()
		{
			_lvObjects.BeginUpdate();
			try
			{
				_filteredItems.Clear();

				var rootItem = _cbLoadObjectsFrom.SelectedItem as MetadataStructureItem;
				if (rootItem == null)
					rootItem = MetadataStructure;

				var needUpItem = true;
				var itemsCount = rootItem.Items.Count;

				_filteredItems.Capacity = rootItem.Items.Count;
				foreach (var item in rootItem.Items)
				{
					_filteredItems.Add(item);
					if (item.MetadataItem == null || (item.MetadataItem.Type & MetadataType.Objects) == 0)
						needUpItem = false;
				}

				if (!needUpItem)
				{
					_filteredItems.Insert(0, null);
					itemsCount++;
				}

				_filteredItems.Sort(new ObjectSortComparer(_addObjectFormOptions));
				_lvObjects.VirtualListSize = itemsCount;
			}
			finally
			{
				_lvObjects.EndUpdate();
			}
		}

		/// <summary>Is called when an item is to be displayed</summary>
		/// <param name = "sender">The object that raised the event</param>
		/// <param name = "e">The event arguments</param>
		/// <remarks>The 'virtual mode' of list views allows .NET to handle updating of visible items on its own.</remarks>
		private void lvObjects_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
		{
			var item = _filteredItems[e.ItemIndex];
			ListViewItem lvi;
			switch (item == null)
			{
				case false:
					switch (_filteredMetadataStructure == null)
					{
						case false:
							lvi = new ListViewItem(item.MetadataItem.NameFull);
							break;
						default:
							lvi = new ListViewItem(item.GetDisplayCaption());
							break;
					}

					lvi.Tag = item;
					lvi.ImageIndex = item.GetDisplayImageIndex();
					break;
				default:
					string itemText;
					switch (_filteredMetadataStructure == null)
					{
						case false:
							itemText = Helpers.Localizer.GetString("AddObjectForm.In.ListItems.NoObjectsFound", Constants.strNoObjectsFound);
							break;
						default:
							itemText = Helpers.Localizer.GetString("AddObjectForm.In.ListItems.ShowAllObjects", Constants.strShowAllObjects);
							break;
					}

					lvi = new ListViewItem(itemText);
					lvi.Tag = -1;
					lvi.ImageIndex = 14;

					break;
			}

			e.Item = lvi;
		}

		System.Windows.Forms.Form IAddObjectForm.GetForm()
		{
			return this;
		}

		/// <summary>The form options have been updated</summary>
		/// <param name = "sender">The object that raised the event</param>
		/// <param name = "e">The event arguments</param>
		private void AddObjectFormOptions_Updated(object sender, EventArgs e)
		{
			ShowSettings();
		}

		/// <summary>Another source to load objects from is selected</summary>
		/// <param name = "sender">The object that raised the event</param>
		/// <param name = "e">The event arguments</param>
		private void _cbLoadObjectsFrom_SelectedIndexChanged(object sender, EventArgs e)
		{
			_btnDropSearch_Click(this, EventArgs.Empty);
			_UpdateList();
		}

		/// <summary>Draws an item of the source list</summary>
		/// <param name = "sender">The object that raised the event</param>
		/// <param name = "e">The event arguments</param>
		private void _cbLoadObjectsFrom_DrawItem(object sender, DrawItemEventArgs e)
		{
			var item = e;

			item.DrawBackground();

			if (e.Index == -1)
				return;

			var optionsCurrentObjects = MetadataStructure.Options;
			var currentObjectItem = ((MetadataStructureItem)_cbLoadObjectsFrom.Items[e.Index]);
			var offset = 0;

			for (var parent = currentObjectItem.Parent; parent != null && parent != currentObjectItem.Structure; parent = parent.Parent)
				offset += e.Bounds.Height;

			var imageRect = e.Bounds;
			imageRect.X += offset;
			imageRect.Width = e.Bounds.Height;

			var textRect = e.Bounds;
			textRect.X += (e.Bounds.Height + offset);
			textRect.Width -= (e.Bounds.Height + offset);

			var imageIndex = currentObjectItem.GetDisplayImageIndex();
			if (optionsCurrentObjects.ImageList != null)
				if (imageIndex != -1)
					optionsCurrentObjects.ImageList.Draw(e.Graphics, imageRect.X, imageRect.Y, imageIndex);
			
			TextRenderer.DrawText(e.Graphics, currentObjectItem.GetDisplayCaption(), _cbLoadObjectsFrom.Font, textRect, e.ForeColor);
		}

		/// <summary>The list view is resized</summary>
		/// <param name = "sender">The object that raised the event</param>
		/// <param name = "e">The event arguments</param>
		private void lvObjects_Resize(object sender, EventArgs e)
		{
			if (_lvObjects.Columns.Count > 0)
				_lvObjects.Columns[0].Width = _lvObjects.Width - 20;
		}

		/// <summary>The search text is changed</summary>
		/// <param name = "sender">The object that raised the event</param>
		/// <param name = "e">The event arguments</param>
		private void _tbSearch_TextChanged(object sender, EventArgs e)
		{
			_btnDropSearch.Enabled = !string.IsNullOrEmpty(_tbSearch.Text);

			_searchTimer.Stop();
			_searchTimer.Start();
		}

		/// <summary>A key is pressed in the search box</summary>
		/// <param name = "sender">The object that raised the event</param>
		/// <param name = "e">The event arguments</param>
		private void _tbSearch_KeyDown(object sender, KeyEventArgs e)
		{
			var key = e.KeyCode;
			switch (key)
			{
				case Keys.Enter:
					e.Handled = true;
					e.SuppressKeyPress = true;
					
					_BackgroundSearch(_tbSearch.Text.ToLower());
					break;
				case Keys.Escape:
					e.Handled = true;
					e.SuppressKeyPress = true;

					_ResetSearch();
					break;
			}
		}

		/// <summary>The button dropping the search is clicked</summary>
		/// <param name = "sender">The object that raised the event</param>
		/// <param name = "e">The event arguments</param>
		private void _btnDropSearch_Click(object sender, EventArgs e)
		{
			_searchTimer.Stop();
			_ResetSearch();
		}

		/// <summary>The search delay has elapsed</summary>
		/// <param name = "sender">The object that raised the event</param>
		/// <param name = "e">The event arguments</param>
		private void _searchTimer_Tick(object sender, EventArgs e)
		{
			_searchTimer.Stop();
			_BackgroundSearch(_tbSearch.Text.ToLower());
		}

		/// <summary>Starts searching objects in the background</summary>
		/// <param name = "searchText">The lower-case text to search for; an empty text finds all objects</param>
		private void _BackgroundSearch(string searchText)
		{
			if (OwnerBuilder.SyntaxProvider == null)
				return;

			if (searchText.Length < 2 && searchText != string.Empty)
				return;

			if (_filteredMetadataStructure == null)
			{
				_filteredMetadataStructure = new MetadataStructure();
				_filteredMetadataStructure.MetadataItem = OwnerBuilder.MetadataContainer;
				_filteredMetadataStructure.Options = MetadataStructure.Options;
				_filteredMetadataStructure.Assign(MetadataStructure);
			}

			if (_backgroundWorker == null)
			{
				_backgroundWorker = new BackgroundWorker();
				_backgroundWorker.DoWork += _backgroundWorker_DoWork;
				_backgroundWorker.RunWorkerCompleted += _backgroundWorker_RunWorkerCompleted;
				_backgroundWorker.ProgressChanged += _backgroundWorker_ProgressChanged;
				_backgroundWorker.WorkerReportsProgress = true;
				_backgroundWorker.WorkerSupportsCancellation = true;
			}

			if (_backgroundWorker.IsBusy)
			{
				_backgroundWorker.CancelAsync();
				_searchingMRE.Set();

				while (_backgroundWorker.IsBusy)
					Application.DoEvents();
			}

			var currentItem = _cbLoadObjectsFrom.SelectedItem as MetadataStructureItem;
			if (currentItem == null)
				currentItem = _filteredMetadataStructure;

			_cbLoadObjectsFrom.Enabled = false;
			_btnDropSearch.Enabled = true;
			_lvObjects.VirtualListSize = 0;
			_filteredItems.Clear();

			this.Cursor = Cursors.WaitCursor;

			_backgroundWorker.RunWorkerAsync(new object[] { currentItem, searchText });
		}

		/// <summary>Drops the search and shows the items of the selected source</summary>
		private void _ResetSearch()
		{
			var syntaxProvider = OwnerBuilder.SyntaxProvider;
			if (syntaxProvider == null)
				return;

			if (_filteredMetadataStructure == null)
				return;

			if (_backgroundWorker != null)
			{
				if (_backgroundWorker.IsBusy)
				{
					_backgroundWorker.CancelAsync();
					_searchingMRE.Set();

					while (_backgroundWorker.IsBusy)
						Application.DoEvents();
					
					return;
				}
			}

			_tbSearch.Text = string.Empty;
			_lvObjects.VirtualListSize = 0;
			_filteredItems.Clear();

			if (_cbLoadObjectsFrom.Items.Count > 0)
				_cbLoadObjectsFrom.Enabled = true;

			_UpdateList();

			Helpers.Free(ref _filteredMetadataStructure);
		}
		
		private class ObjectSortComparer : IComparer<MetadataStructureItem>
		{
			private readonly AddObjectFormOptions _addObjectFormOptions;

			public ObjectSortComparer(AddObjectFormOptions addObjectFormOptions)
			{
				_addObjectFormOptions = addObjectFormOptions;
			}

			public int Compare(MetadataStructureItem x, MetadataStructureItem y)
			{
				if (x == null)
					if (y == null)
						return 0;
					else
						return -1;

				if (y == null)
					return 1;

				if (_addObjectFormOptions.SortingType == ObjectsSortingType.Name || _addObjectFormOptions.SortingType == ObjectsSortingType.NameExceptFields)
					return string.Compare(x.GetDisplayCaption(), y.GetDisplayCaption(), StringComparison.OrdinalIgnoreCase);

				if (_addObjectFormOptions.SortingType == ObjectsSortingType.TypeName || _addObjectFormOptions.SortingType == ObjectsSortingType.TypeNameExceptFields)
				{
					var witemx = x.MetadataItem;
					var witemy = y.MetadataItem;
					if (witemx != null && witemy != null)
					{
						var cmp = Helpers.CompareMetadataItemsTypes(witemx, witemy);
						if (cmp == 0)
							cmp = string.Compare(x.GetDisplayCaption(), y.GetDisplayCaption(), StringComparison.OrdinalIgnoreCase);

						return cmp;
					}
					
					if (witemx != null)
						return 1;

					if (witemy != null)
						return -1;

					return string.Compare(x.GetDisplayCaption(), y.GetDisplayCaption(), StringComparison.OrdinalIgnoreCase);
				}
				
				return 0;
			}
		}

		private bool _BgwWork(BackgroundWorker backgroundWorker, string searchText, MetadataStructureItem metadataStructureItem)
		{
			if (backgroundWorker.CancellationPending)
				return false;

			var metadataItem = metadataStructureItem.MetadataItem;
			if (metadataItem != null)
				if (metadataStructureItem.MetadataItem.Type != MetadataType.Root
						&& metadataStructureItem.MetadataItem.Type != MetadataType.Database
						&& metadataStructureItem.MetadataItem.Type != MetadataType.Schema)
					return true;

			metadataStructureItem.LoadChildItems();

			foreach (var item in metadataStructureItem.Items)
			{
				var mit = item.MetadataItem;
				if (mit != null)
					if (((int)item.MetadataItem.Type & (int)MetadataType.Objects) > 0)
						if (searchText == string.Empty || item.MetadataItem.Name.ToLower().Contains(searchText))
						{
							_searchingMRE.Reset();
							backgroundWorker.ReportProgress(0, item);
							_searchingMRE.WaitOne();
						}

				if (!_BgwWork(backgroundWorker, searchText, item))
					return false;
			}

			return true;
		}

		private void _backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			var backgroundWorker = sender as BackgroundWorker;
			var args = e.Argument as object[];

			var metadataStructureItem = (MetadataStructureItem)args[0];
			var searchText = (string)args[1];
			var result = _BgwWork(backgroundWorker, searchText, metadataStructureItem);
			
			if (!result)
				e.Cancel = true;

			e.Result = result;
		}

		private void _backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			var metadataStructureItem = (MetadataStructureItem)e.UserState;
			_filteredItems.Add(metadataStructureItem);

			if (InvokeRequired)
			{
				BeginInvoke(new MethodInvoker(() =>
				{
					_lvObjects.VirtualListSize++;
					_lvObjects.Invalidate();
				}));
			}
			else
			{
				_lvObjects.VirtualListSize++;
				_lvObjects.Invalidate();
			}

			Application.DoEvents();
			_searchingMRE.Set();
		}

		private void _backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (InvokeRequired)
				BeginInvoke(new MethodInvoker(() =>
				{
					Cursor = Cursors.Default;

					if (!e.Cancelled && (bool)e.Result && _filteredItems.Count == 0)
					{
						_filteredItems.Add(null);
						_lvObjects.VirtualListSize = 1;
					}

					if (_cbLoadObjectsFrom.Items.Count > 0)
						_cbLoadObjectsFrom.Enabled = true;

					_btnDropSearch.Enabled = !string.IsNullOrEmpty(_tbSearch.Text);
				}));
			else
			{
				Cursor = Cursors.Default;

				if (!e.Cancelled && (bool)e.Result && _filteredItems.Count == 0)
				{
					_filteredItems.Add(null);
					_lvObjects.VirtualListSize = 1;
				}

				if (_cbLoadObjectsFrom.Items.Count > 0)
					_cbLoadObjectsFrom.Enabled = true;

				_btnDropSearch.Enabled = !string.IsNullOrEmpty(_tbSearch.Text);
			}
		}
	}

	partial class AddObjectForm
	{
		private Label _pbSearch;
		private AddObjectFormOptions _addObjectFormOptions;
		private Timer _searchTimer;
		private MetadataStructure _metadataStructure;
		private System.Threading.AutoResetEvent _searchingMRE = new System.Threading.AutoResetEvent(false);
		private MetadataStructure _filteredMetadataStructure;
		private BackgroundWorker _backgroundWorker;
		private IContainer components = null;
		private Panel _pnlBottom;
		private Button _btnOk;
		private Button _btnClose;
		private Label _lblDescription;
		private ComboBox _cbLoadObjectsFrom;
		private ListView _lvObjects;
		private List<MetadataStructureItem> _filteredItems = new List<MetadataStructureItem>();
		private Panel _pnlSearch;
		private Button _btnDropSearch;
		private TextBox _tbSearch;
		private ColumnHeader _chObjectName;

		private void InitializeComponent()
		{
			this._lblDescription = new Label();
			this._pnlBottom = new Panel();
			this._btnOk = new Button();
			this._btnClose = new Button();
			this._cbLoadObjectsFrom = new ComboBox();
			this._lvObjects = new ListView();
			this._chObjectName = new ColumnHeader();
			this._pnlSearch = new Panel();
			this._pbSearch = new Label();
			this._btnDropSearch = new Button();
			this._tbSearch = new TextBox();
			this._pnlBottom.SuspendLayout();
			this._pnlSearch.SuspendLayout();
			this.SuspendLayout();

			this._lblDescription.Dock = DockStyle.Top;
			this._lblDescription.Location = new Point(0, 0);
			this._lblDescription.Name = "_lblDescription";
			this._lblDescription.Padding = new Padding(12, 0, 0, 0);
			this._lblDescription.Size = new Size(491, 34);
			this._lblDescription.TabIndex = 1;
			this._lblDescription.Text = "Use this form to add objects to the diagram";
			this._lblDescription.TextAlign = ContentAlignment.MiddleLeft;

			this._pnlBottom.Controls.Add(this._btnOk);
			this._pnlBottom.Controls.Add(this._btnClose);
			this._pnlBottom.Dock = DockStyle.Bottom;
			this._pnlBottom.Location = new Point(0, 391);
			this._pnlBottom.Margin = new Padding(3, 0, 3, 3);
			this._pnlBottom.Name = "_pnlBottom";
			this._pnlBottom.Size = new Size(491, 46);
			this._pnlBottom.TabIndex = 3;

			this._btnOk.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this._btnOk.Location = new Point(12, 11);
			this._btnOk.Name = "_btnOk";
			this._btnOk.Size = new Size(200, 23);
			this._btnOk.TabIndex = 0;
			this._btnOk.Text = "Add &Selected Objects";
			this._btnOk.UseVisualStyleBackColor = true;
			this._btnOk.Click += new EventHandler(this.btnOk_Click);
			
			this._btnClose.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this._btnClose.DialogResult = DialogResult.Cancel;
			this._btnClose.Location = new Point(404, 11);
			this._btnClose.Name = "_btnClose";
			this._btnClose.Size = new Size(75, 23);
			this._btnClose.TabIndex = 1;
			this._btnClose.Text = "&Close";
			this._btnClose.UseVisualStyleBackColor = true;
			this._btnClose.Click += new EventHandler(this.btnClose_Click);
			
			this._cbLoadObjectsFrom.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this._cbLoadObjectsFrom.DrawMode = DrawMode.OwnerDrawFixed;
			this._cbLoadObjectsFrom.DropDownStyle = ComboBoxStyle.DropDownList;
			this._cbLoadObjectsFrom.Location = new Point(12, 37);
			this._cbLoadObjectsFrom.Name = "_cbLoadObjectsFrom";
			this._cbLoadObjectsFrom.Size = new Size(467, 21);
			this._cbLoadObjectsFrom.TabIndex = 1;
			this._cbLoadObjectsFrom.DrawItem += new DrawItemEventHandler(this._cbLoadObjectsFrom_DrawItem);
			this._cbLoadObjectsFrom.SelectedIndexChanged += new EventHandler(this._cbLoadObjectsFrom_SelectedIndexChanged);

			this._lvObjects.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this._lvObjects.Columns.AddRange(new ColumnHeader[] { this._chObjectName });
			this._lvObjects.HeaderStyle = ColumnHeaderStyle.None;
			this._lvObjects.Location = new Point(12, 64);
			this._lvObjects.Name = "_lvObjects";
			this._lvObjects.Size = new Size(467, 297);
			this._lvObjects.TabIndex = 2;
			this._lvObjects.UseCompatibleStateImageBehavior = false;
			this._lvObjects.View = View.Details;
			this._lvObjects.VirtualMode = true;
			this._lvObjects.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(this.lvObjects_RetrieveVirtualItem);
			this._lvObjects.DoubleClick += new EventHandler(this.comTree_SelectedIndexChanged);
			this._lvObjects.KeyDown += new KeyEventHandler(this.lvObjects_KeyDown);
			this._lvObjects.Resize += new EventHandler(this.lvObjects_Resize);
			this._chObjectName.Width = 400;
			this._pnlSearch.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this._pnlSearch.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this._pnlSearch.BackColor = SystemColors.Window;
			this._pnlSearch.BorderStyle = BorderStyle.FixedSingle;
			this._pnlSearch.Controls.Add(this._pbSearch);
			this._pnlSearch.Controls.Add(this._btnDropSearch);
			this._pnlSearch.Controls.Add(this._tbSearch);
			this._pnlSearch.Location = new Point(12, 366);
			this._pnlSearch.Margin = new Padding(3, 3, 3, 0);
			this._pnlSearch.Name = "_pnlSearch";
			this._pnlSearch.Size = new Size(467, 25);
			this._pnlSearch.TabIndex = 0;

			this._pbSearch.Dock = DockStyle.Left;
			this._pbSearch.Image = Resources.magnifier;
			this._pbSearch.Location = new Point(0, 0);
			this._pbSearch.Name = "_pbSearch";
			this._pbSearch.Size = new Size(20, 23);
			this._pbSearch.TabIndex = 2;
			
			this._btnDropSearch.CausesValidation = false;
			this._btnDropSearch.Dock = DockStyle.Right;
			this._btnDropSearch.Enabled = false;
			this._btnDropSearch.Image = Resources.cross;
			this._btnDropSearch.Location = new Point(442, 0);
			this._btnDropSearch.Margin = new Padding(0);
			this._btnDropSearch.Name = "_btnDropSearch";
			this._btnDropSearch.Size = new Size(23, 23);
			this._btnDropSearch.TabIndex = 1;
			this._btnDropSearch.UseVisualStyleBackColor = true;
			this._btnDropSearch.Click += new EventHandler(this._btnDropSearch_Click);

			this._tbSearch.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this._tbSearch.BorderStyle = BorderStyle.None;
			this._tbSearch.CausesValidation = false;
			this._tbSearch.Font = new System.Drawing.Font("Consolas", 9F);
			this._tbSearch.Location = new Point(20, 4);
			this._tbSearch.Name = "_tbSearch";
			this._tbSearch.Size = new Size(419, 16);
			this._tbSearch.TabIndex = 0;
			this._tbSearch.TextChanged += new EventHandler(this._tbSearch_TextChanged);
			this._tbSearch.KeyDown += new KeyEventHandler(this._tbSearch_KeyDown);

			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this._btnClose;
			this.ClientSize = new Size(491, 437);
			this.Controls.Add(this._lblDescription);
			this.Controls.Add(this._pnlSearch);
			this.Controls.Add(this._lvObjects);
			this.Controls.Add(this._cbLoadObjectsFrom);
			this.Controls.Add(this._pnlBottom);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new Size(430, 430);
			this.Name = "AddObjectForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Add Objects";
			
			this._pnlBottom.ResumeLayout(false);
			this._pnlSearch.ResumeLayout(false);
			this._pnlSearch.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
