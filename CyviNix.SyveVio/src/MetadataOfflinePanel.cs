/*
 * A panel for building an offline copy of database metadata in its own container, which can be
 * loaded over a live connection, imported from XML, edited by hand, or exported to XML. Each
 * handler that changes the container or the checkbox sets FModified, exposed as OfflineMode. The
 * owner then calls SyncOfflineMode to push the result into the query builder. Handlers are
 * attached in the constructor after InitializeComponent and detached in Dispose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using static CyviNix.SyveVio.Helpers;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

[ToolboxItem(false)]
partial class MetadataOfflinePanel: UserControl
{
	QueryBuilder FQueryBuilder;
	MetadataContainer FMetadataContainer;
	BaseSyntaxProvider FSyntaxProvider;

	/// <summary>
	/// FModified is false until a handler changes something, and SyncOfflineMode does nothing while
	/// it is false.
	/// </summary>
	bool FModified;
	public bool OfflineMode
	{
		get { return FModified; }
		set { FModified = value; }
	}

	public MetadataOfflinePanel(QueryBuilder AQueryBuilder, MetadataContainer AMetadataContainer, BaseSyntaxProvider ASyntaxProvider)
	{
		FQueryBuilder = AQueryBuilder;
		FMetadataContainer = AMetadataContainer;
		FSyntaxProvider = ASyntaxProvider;

		InitializeComponent();
		Helpers.Localizer.LocalizeUserControl(this);

		// The checkbox is set from the builder before CheckedChanged is attached, so this initial
		// value does not set the flag.
		chkOffline.Checked = AQueryBuilder.OfflineMode;
		UpdateControls();

		chkOffline.CheckedChanged += new EventHandler(chk_CheckedChanged);
		btnCustomizeSchema.Click += new EventHandler(btnLoadStructure_Click);
		btnLoadMetadata.Click += new EventHandler(btnImportXML_Click);
		btnSaveMetadata.Click += new EventHandler(SaveToFileClick);
		btnLoadFromDatabase.Click += new EventHandler(LoadFromDatabase_Click);
	}

	protected override void Dispose(bool disposing)
	{
		chkOffline.CheckedChanged -= new EventHandler(chk_CheckedChanged);
		btnCustomizeSchema.Click -= new EventHandler(btnLoadStructure_Click);
		btnLoadMetadata.Click -= new EventHandler(btnImportXML_Click);
		btnSaveMetadata.Click -= new EventHandler(SaveToFileClick);
		btnLoadFromDatabase.Click -= new EventHandler(LoadFromDatabase_Click);
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// When checked, it disconnects any metadata provider and then copies the local container into
	/// the builder's container with Assign. When unchecked, it clears the builder's items. In both
	/// cases the builder's OfflineMode is then set to match the checkbox.
	/// </summary>
	public void SyncOfflineMode()
	{
		if (OfflineMode)
		{
			if (chkOffline.Checked)
			{
				if (FQueryBuilder.MetadataProvider != null)
					FQueryBuilder.MetadataProvider.Disconnect();
				FQueryBuilder.MetadataContainer.Assign(FMetadataContainer);
			}
			else
				FQueryBuilder.MetadataContainer.Items.Clear();
			FQueryBuilder.OfflineMode = chkOffline.Checked;
		}
	}

	void chk_CheckedChanged(object sender, EventArgs e)
	{
		OfflineMode = true;
		UpdateControls();
	}

	void LoadFromDatabase_Click(object sender, EventArgs e)
	{
		using (new UpdateRegion(FMetadataContainer))
		{
			using (MetadataContainerLoadForm Form = new MetadataContainerLoadForm(FMetadataContainer, false))
			{
				if (Form.ShowDialog() == DialogResult.OK)
				{
					OfflineMode = true;
					// If the box was unchecked, this raises CheckedChanged, which refreshes the
					// buttons and the counters.
					chkOffline.Checked = true;
				}
			}
		}
	}

	void UpdateControls()
	{
		// A new Font is built from the current one so that the label turns bold only in offline
		// mode.
		lblLoadStructureInfo.Font = new Font(lblLoadStructureInfo.Font,
			chkOffline.Checked ? FontStyle.Bold : FontStyle.Regular);

		// Only the export, import and edit buttons follow the checkbox; the load-from-database
		// button stays enabled.
		btnSaveMetadata.Enabled = btnLoadMetadata.Enabled = btnCustomizeSchema.Enabled = chkOffline.Checked;
		UpdateMetadataCounters();
	}

	void UpdateMetadataCounters()
	{
		// Only tables, views, procedures and synonyms are counted. For example, 3 tables and 1
		// view give the counts (3, 1, 0, 0).
		List<MetadataObject> MetadataObjects = FMetadataContainer.Items.GetItemsRecursive<MetadataObject>(MetadataType.Objects);
		int TablesCount = 0;
		int ViewsCount = 0;
		int ProceduresCount = 0;
		int SynonymsCount = 0;
		for (int i = 0; i < MetadataObjects.Count; i++)
		{
			MetadataObject MetadataObject = MetadataObjects[i];
			if (MetadataObject.Type == MetadataType.Table)
				TablesCount++;
			else if (MetadataObject.Type == MetadataType.View)
				ViewsCount++;
			else if (MetadataObject.Type == MetadataType.Procedure)
				ProceduresCount++;
			else if (MetadataObject.Type == MetadataType.Synonym)
				SynonymsCount++;
		}
		// The localized format string falls back to the default and receives the counts in the
		// order tables, views, procedures, synonyms.
		string sFormat = Helpers.Localizer.GetString(SR.MD_Statistics, 
			SR.MD_StatisticsDefault);
		lblLoadStructureInfo.Text = string.Format(sFormat, TablesCount, ViewsCount, ProceduresCount, SynonymsCount);
	}

	private void btnImportXML_Click(object sender, EventArgs e)
	{
		DialogResult Res = OpenFileDialog.ShowDialog();
		if (Res == DialogResult.OK)
		{
			FMetadataContainer.ImportFromXML(OpenFileDialog.FileName);
			OfflineMode = true;
			UpdateMetadataCounters();
		}
	}

	private void SaveToFileClick(object sender, EventArgs e)
	{
		// Exporting leaves the container unchanged, so the flag is not set here.
		if (SaveFileDialog.ShowDialog() == DialogResult.OK)
			FMetadataContainer.ExportToXML(SaveFileDialog.FileName, null);
	}

	private void btnLoadStructure_Click(object sender, EventArgs e)
	{
		// The flag is set only when the edit call returns true.
		if (QueryBuilder.EditMetadataContainer(FMetadataContainer, FQueryBuilder.MetadataStructure, FQueryBuilder.MetadataLoadingOptions))
			OfflineMode = true;
	}
}
}
