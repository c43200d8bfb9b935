/*
 * Builds a panel that holds a user-queries tree under a header label and a DevExpress toolbar with
 * four buttons: New Folder, Save New, Save to Selected and Delete. The constructor creates the
 * layout, and the tree is supplied later through TreeView and placed in the inner panel below the
 * toolbar. Button clicks are passed on as the view's own events. The enabled flags and the image
 * list are set from outside, so the view holds no rules about when an action is allowed.
 */
namespace CyviNix.SyveVio
{
	using DevExpress.LookAndFeel;
	using DevExpress.XtraBars;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Controls;
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	public class DevExpressUserQueriesView : PanelControl, IUserQueriesView, IDisposable
	{
		private ICustomTreeView treeView;
		private ImageList toolbarImageList;
		private PanelControl treePanel;
		private LabelControl headerLabel;
		private BarManager barManager;
		private Bar toolbar;
		private BarDockControl barDockControl;
		private BarButtonItem newFolderItem;
		private BarButtonItem saveNewItem;
		private BarButtonItem saveToSelectedItem;
		private BarButtonItem deleteItem;

		public event EventHandler NewFolderButtonClick;
		public event EventHandler SaveNewButtonClick;
		public event EventHandler SaveToSelectedButtonClick;
		public event EventHandler DeleteButtonClick;

		public ICustomTreeView TreeView
		{
			get
			{
				return this.treeView;
			}

			set
			{
				// The previous tree is taken out of the panel before the new one replaces it, so
				// setting null only removes the old tree.
				if (this.treeView != null)
				{
					this.treePanel.Controls.Remove(this.treeView.GetControl());
				}

				this.treeView = value;

				if (this.treeView != null)
				{
					// The value must really be a TreeList, or this cast throws; dragging is
					// limited to one node at a time. BringToFront puts the tree at the front of
					// the panel's z-order, so docking lays it out after the toolbar's dock
					// control.
					var tree = (DevExpress.XtraTreeList.TreeList)this.treeView;
					tree.OptionsDragAndDrop.DragNodesMode = DevExpress.XtraTreeList.DragNodesMode.Single;
					this.treePanel.Controls.Add(tree);
					tree.BringToFront();
				}
			}
		}

		public bool ToolbarEnabled
		{
			// Enables or disables the whole toolbar at once, apart from the per-button flags
			// below.
			get { return this.barDockControl.Enabled; }
			set { this.barDockControl.Enabled = value; }
		}

		public bool SaveNewButtonEnabled
		{
			get { return this.saveNewItem.Enabled; }
			set { this.saveNewItem.Enabled = value; }
		}

		public bool SaveToSelectedButtonEnabled
		{
			get { return this.saveToSelectedItem.Enabled; }
			set { this.saveToSelectedItem.Enabled = value; }
		}

		public bool DeleteButtonEnabled
		{
			get { return this.deleteItem.Enabled; }
			set { this.deleteItem.Enabled = value; }
		}

		public ImageList ToolbarImageList
		{
			get
			{
				return this.toolbarImageList;
			}

			set
			{
				this.toolbarImageList = value;
				// The list goes straight to the bar manager. The buttons pick images by position 0
				// to 3, so the list's order must match New Folder, Save New, Save to Selected,
				// Delete.
				this.barManager.Images = this.toolbarImageList;
			}
		}

		public DevExpressUserQueriesView()
		{
			// The background and the header text colors both come from the active DevExpress
			// skin's inactive-caption colors.
			this.BackColor = LookAndFeelHelper.GetSystemColor(UserLookAndFeel.Default.ActiveLookAndFeel, SystemColors.InactiveCaption);
			this.BorderStyle = BorderStyles.NoBorder;

			this.barManager = new BarManager();
			this.toolbar = new Bar();
			this.barDockControl = new BarDockControl();
			this.newFolderItem = new BarButtonItem();
			this.saveNewItem = new BarButtonItem();
			this.saveToSelectedItem = new BarButtonItem();
			this.deleteItem = new BarButtonItem();

			((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
			// Layout and bar manager initialization stay suspended until every control is
			// configured, then resume together at the end.
			this.SuspendLayout();

			// treePanel
			// 
			this.treePanel = new PanelControl();
			this.treePanel.Dock = DockStyle.Fill;
			this.treePanel.BorderStyle = BorderStyles.NoBorder;

			// bar manager
			// 
			this.barManager.Bars.AddRange(new Bar[] { this.toolbar });
			this.barManager.DockControls.Add(this.barDockControl);
			// The bar manager is attached to the inner panel, not to this control, so the toolbar
			// docks at the top of the tree area, beneath the header.
			this.barManager.Form = this.treePanel;
			this.barManager.Items.AddRange(new BarItem[] { this.newFolderItem, this.saveNewItem, this.saveToSelectedItem, this.deleteItem });

			this.toolbar.CanDockStyle = (BarCanDockStyle)(BarCanDockStyle.Top);
			this.toolbar.DockStyle = BarDockStyle.Top;
			this.toolbar.DockCol = 0;
			this.toolbar.DockRow = 0;
			this.toolbar.OptionsBar.AllowQuickCustomization = false;
			this.toolbar.OptionsBar.DrawDragBorder = false;
			// The true flag starts a new link group. Save to Selected leaves it out, so it shares
			// a group with Save New.
			this.toolbar.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(this.newFolderItem, true), new LinkPersistInfo(this.saveNewItem, true), new LinkPersistInfo(this.saveToSelectedItem), new LinkPersistInfo(this.deleteItem, true) });

			// barDockControl
			//
			this.barDockControl.CausesValidation = false;
			this.barDockControl.Dock = DockStyle.Top;

			// newFolderItem
			// 
			this.newFolderItem.Caption = Helpers.Localizer.GetString("NewFolder", Constants.strNewFolder);
			this.newFolderItem.Id = 0;
			this.newFolderItem.ImageIndex = 0;
			this.newFolderItem.Hint = Helpers.Localizer.GetString("CreateNewUserQueriesFolderCaption", Constants.strNewFolderButtonTooltip);
			this.newFolderItem.ItemClick += new ItemClickEventHandler(this.newFolderItem_ItemClick);

			// saveNewItem
			// 
			this.saveNewItem.Caption = Helpers.Localizer.GetString("SaveNew", Constants.strSaveNew);
			this.saveNewItem.Id = 1;
			this.saveNewItem.ImageIndex = 1;
			this.saveNewItem.Hint = Helpers.Localizer.GetString("ClickToSaveCurrentQueryToANewQueryCaption", Constants.strSaveNewButtonTooltip);
			this.saveNewItem.ItemClick += new ItemClickEventHandler(this.saveNewItem_ItemClick);
			// Both save buttons and Delete start disabled; only New Folder can be used until the
			// owner enables the others.
			this.saveNewItem.Enabled = false;

			// saveToSelectedItem
			// 
			this.saveToSelectedItem.Caption = Helpers.Localizer.GetString("SaveQueryToSelected", Constants.strSaveToSelected);
			this.saveToSelectedItem.Id = 2;
			this.saveToSelectedItem.ImageIndex = 2;
			this.saveToSelectedItem.Hint = Helpers.Localizer.GetString("ClickToSaveCurrentQueryToSelectedQueryCaption", Constants.strSaveToSelectedButtonTooltip);
			this.saveToSelectedItem.ItemClick += new ItemClickEventHandler(this.saveToSelectedItem_ItemClick);
			this.saveToSelectedItem.Enabled = false;

			// deleteItem
			// 
			this.deleteItem.Caption = Helpers.Localizer.GetString("Delete", Constants.strDelete);
			this.deleteItem.Id = 3;
			this.deleteItem.ImageIndex = 3;
			this.deleteItem.Hint = Helpers.Localizer.GetString("DeleteSelectedFolderOrQueryFCaption", Constants.strDeleteButtonTooltip);
			this.deleteItem.ItemClick += new ItemClickEventHandler(this.deleteItem_ItemClick);
			this.deleteItem.Enabled = false;

			// headerLabel
			//
			this.headerLabel = new LabelControl();
			this.headerLabel.Dock = DockStyle.Top;
			this.headerLabel.Padding = new Padding(2);
			this.headerLabel.Text = Helpers.Localizer.GetString("UserQueriesCaption", Constants.strUserQueriesCaption);
			this.headerLabel.AutoSize = true;
			this.headerLabel.ForeColor = LookAndFeelHelper.GetSystemColor(UserLookAndFeel.Default.ActiveLookAndFeel, SystemColors.InactiveCaptionText);

			// DevExpressUserQueriesView panel
			// 
			this.Controls.Add(this.treePanel);
			this.Controls.Add(this.headerLabel);
			this.treePanel.Controls.Add(this.barDockControl);

			((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
			this.ResumeLayout(false);
		}

		public Control GetControl()
		{
			// Returns the panel itself, so the owner embeds this control directly.
			return this;
		}

		private void newFolderItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Each handler raises its event only when something is subscribed. It passes the bar
			// item as sender and empty EventArgs in place of the DevExpress click arguments.
			if (this.NewFolderButtonClick != null)
			{
				this.NewFolderButtonClick(this.newFolderItem, new EventArgs());
			}
		}

		private void saveNewItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (this.SaveNewButtonClick != null)
			{
				this.SaveNewButtonClick(this.saveNewItem, new EventArgs());
			}
		}

		private void saveToSelectedItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (this.SaveToSelectedButtonClick != null)
			{
				this.SaveToSelectedButtonClick(this.saveToSelectedItem, new EventArgs());
			}
		}

		private void deleteItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (this.DeleteButtonClick != null)
			{
				this.DeleteButtonClick(this.deleteItem, new EventArgs());
			}
		}
	}
}
