#if !(PHP_QUERYBUILDER || IB_QUERYBUILDER || PVX_QUERYBUILDER || NETW_QUERYBUILDER || IBM_QUERYBUILDER || INFX_QUERYBUILDER || MSSQL_QUERYBUILDER || ORA_QUERYBUILDER || PG_QUERYBUILDER || MYSQL_QUERYBUILDER || SQLITE_QUERYBUILDER || VFP_QUERYBUILDER || VSA10_PQ_QUERYBUILDER || VSA2012_PQ_QUERYBUILDER || VSA2013_PQ_QUERYBUILDER || VSA2015_PQ_QUERYBUILDER || VSA2017_PQ_QUERYBUILDER || VSA2019_PQ_QUERYBUILDER)
using System;
using System.Windows.Forms;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal sealed partial class MetadataEditorForm : Form
{
	readonly MetadataContainer _metadataContainerOriginal;
	readonly MetadataStructure _metadataStructureOriginal;

	readonly MetadataContainer _metadataTemp;
	readonly MetadataStructure _metadataStructureTemp;
	
	readonly BaseSQLContext _sqlContextTemp;
	
	MetadataLoadingOptions _loadOptions = new MetadataLoadingOptions(null);
	
	MetadataEditorOptions _options;
	public MetadataLoadingOptions LoadingOptions
	{
		get { return _loadOptions; }
		set { _loadOptions.Assign(value); }
	}

	public MetadataEditorOptions EditorOptions
	{
		get { return _options; }
		set
		{
			if ((value & MetadataEditorOptions.HideLoadDatabaseButton) == MetadataEditorOptions.HideLoadDatabaseButton)
				toolStripButtonLoadMetadataFromDatabase.Visible = false;
			else
				toolStripButtonLoadMetadataFromDatabase.Visible = true;

			if ((value & MetadataEditorOptions.HideStructurePane) == MetadataEditorOptions.HideStructurePane)
			{
				if (!metadataEditorControl.splitContainerInner.Panel1Collapsed)
				{
					_prevStructurePaneWidth = metadataEditorControl.splitContainerInner.SplitterDistance;
					metadataEditorControl.splitContainerInner.Panel1Collapsed = true;
					Width -= _prevStructurePaneWidth;
				}
			}
			else
			{
				if (metadataEditorControl.splitContainerInner.Panel1Collapsed)
				{
					if(_prevStructurePaneWidth != -1) Width += _prevStructurePaneWidth;
					metadataEditorControl.splitContainerInner.Panel1Collapsed = false;
					if(_prevStructurePaneWidth != -1)
						metadataEditorControl.splitContainerInner.SplitterDistance = _prevStructurePaneWidth;
				}
			}

			toolStripButtonHideStructurePane.Checked = !((value & MetadataEditorOptions.HideStructurePane) == MetadataEditorOptions.HideStructurePane);
			
			_options = value;
		}
	}

	int _prevStructurePaneWidth = -1;

	public MetadataEditorForm(MetadataContainer metadataContainer, MetadataStructure metadataStructure, bool modalForm)
	{
		this._metadataContainerOriginal = metadataContainer;
		this._metadataStructureOriginal = metadataStructure;

		_sqlContextTemp = new BaseSQLContext(null);
		_sqlContextTemp.Assign(_metadataContainerOriginal.SQLContext);
		
		_metadataTemp = new MetadataContainer(_sqlContextTemp);
		_sqlContextTemp.MetadataContainer = _metadataTemp;
		_metadataTemp.Assign(_metadataContainerOriginal);
		
		_metadataStructureTemp = new MetadataStructure();
		_metadataStructureTemp.Assign(_metadataStructureOriginal);

		InitializeComponent();
		
		if (_sqlContextTemp.SyntaxProvider == null)
			_sqlContextTemp.SyntaxProvider = new GenericSyntaxProvider();

		for (int i = 0; i < Helpers.SyntaxProviderList.Count; i++)
		{
			BaseSyntaxProvider sp = (BaseSyntaxProvider)Activator.CreateInstance(Helpers.SyntaxProviderList[i]);
			if (!(sp is AutoSyntaxProvider))
				toolStripComboBoxSyntax.Items.Add(sp);
		}
		
		BaseSyntaxProvider detectedSyntaxProvider = _sqlContextTemp.SyntaxProvider;
		if (detectedSyntaxProvider is AutoSyntaxProvider)
			detectedSyntaxProvider = ((AutoSyntaxProvider)detectedSyntaxProvider).DetectedSyntaxProvider;
		if (detectedSyntaxProvider != null)
		{
			for (int i = 0; i < toolStripComboBoxSyntax.Items.Count; i++)
			{
				if (toolStripComboBoxSyntax.Items[i].GetType() == detectedSyntaxProvider.GetType())
					toolStripComboBoxSyntax.SelectedIndex = i;
			}
		}

		if (modalForm)
		{
			StartPosition = FormStartPosition.CenterScreen;
			ShowInTaskbar = true;
			ShowIcon = true;
			MinimizeBox = true;
			buttonSQLEditor.Visible = true;

			if (metadataContainer.SQLContext.SyntaxProvider == null)
				metadataContainer.SQLContext.SyntaxProvider = new GenericSyntaxProvider();
		}

		metadataEditorControl.Init(_metadataTemp, _metadataStructureTemp);
		metadataEditorControl.LoadStart += new EventHandler(OnLoadStart);
		metadataEditorControl.LoadFinish += new EventHandler(OnLoadFinish);
		metadataEditorControl.LoadStep += new EventHandler(OnLoadStep);
		toolStripComboBoxSyntax.SelectedIndexChanged += new EventHandler(OnSyntaxChanged);
		buttonOk.Click += new EventHandler(OnOkClick);
		toolStripButtonLoadMetadataFromDatabase.Click += new EventHandler(OnLoadFromDatabaseClick);
		buttonSQLEditor.Click += new EventHandler(OnSQLEditorClick);
		buttonCancelLoading.Click += new EventHandler(OnCancelLoadingClick);
		toolStripButtonHideStructurePane.Click += new EventHandler(OnHideStructurePaneClick);
	}

	protected override void Dispose(bool disposing)
	{			
		toolStripComboBoxSyntax.SelectedIndexChanged -= new EventHandler(OnSyntaxChanged);
		buttonOk.Click -= new EventHandler(OnOkClick);
		toolStripButtonLoadMetadataFromDatabase.Click -= new EventHandler(OnLoadFromDatabaseClick);
		buttonCancelLoading.Click -= new EventHandler(OnCancelLoadingClick);
		toolStripButtonHideStructurePane.Click -= new EventHandler(OnHideStructurePaneClick);
		if (disposing)
		{
			if (components != null)
				components.Dispose();
		}
		
		base.Dispose(disposing);
	}

	void OnCancelLoadingClick(object sender, EventArgs e)
	{
		metadataEditorControl.StopLoading();
	}

	void ShowMessageString(string message)
	{
		labelError.Text = message;
		labelError.Visible = true;
		Timer timer = new Timer();
		timer.Interval = 3000;
		timer.Tick += new EventHandler(StopLabel);
		timer.Start();
	}

	void StopLabel(object sender, EventArgs e)
	{
		labelError.Visible = false;
		((Timer)sender).Stop();
		((Timer)sender).Tick -= new EventHandler(StopLabel);
		((Timer)sender).Dispose();
	}

	void OnOkClick(object sender, EventArgs e)
	{
		_metadataContainerOriginal.SQLContext.Assign(_sqlContextTemp);
		_metadataContainerOriginal.Assign(_metadataTemp);
		_metadataStructureOriginal.Assign(_metadataStructureTemp);
		_metadataStructureOriginal.UnloadChildItems();
		_metadataStructureOriginal.LoadChildItems();
	}

	void OnLoadFromDatabaseClick(object sender, EventArgs e)
	{
		using (MetadataContainerLoadForm f = new MetadataContainerLoadForm(_metadataTemp, false))
		{
			DialogResult res = f.ShowDialog();
			BaseSyntaxProvider sp = _metadataTemp.SQLContext.SyntaxProvider;
			AutoSyntaxProvider asp = sp as AutoSyntaxProvider;
			if (asp != null)
				sp = asp.DetectedSyntaxProvider;
			if (sp != null)
			{
				for (int i = 0; i < toolStripComboBoxSyntax.Items.Count; i++)
				{
					if (toolStripComboBoxSyntax.Items[i].GetType() == sp.GetType())
					{
						toolStripComboBoxSyntax.SelectedIndex = i;
					}
				}
			}
		}
		metadataEditorControl.LoadMetadataTree();
	}

	void OnSyntaxChanged(object sender, EventArgs e)
	{
		_metadataTemp.SQLContext.SyntaxProvider = (BaseSyntaxProvider)toolStripComboBoxSyntax.SelectedItem;
	}

	void OnSQLEditorClick(object sender, EventArgs e)
	{
		using (Form f = new Form())
		{
			QueryBuilder qb = new QueryBuilder();
			TextBox tbSQL = new TextBox();
			f.Text = "SQLEditor";
			f.ShowIcon = false;
			f.ShowInTaskbar = false;
			f.MinimizeBox = false;
			f.Width = 800;
			f.Height = 600;
			f.StartPosition = FormStartPosition.CenterParent;
			qb.Dock = DockStyle.Fill;
			qb.PanesConfigurationOptions.RightTreePaneWidth = 250;
			qb.PanesConfigurationOptions.QueryColumnsPaneVisible = false;
			qb.PanesConfigurationOptions.LeftTreePaneVisible = false;
			qb.MetadataStructureOptions = _metadataStructureTemp.Options;
			qb.SQLContext.Assign(_sqlContextTemp);
			qb.MetadataContainer.Assign(_metadataTemp);
			qb.MetadataStructure.Assign(_metadataStructureTemp);
			f.Controls.Add(qb);
			tbSQL.Multiline = true;
			tbSQL.WordWrap = false;
			tbSQL.ScrollBars = ScrollBars.Both;
			tbSQL.Font = new System.Drawing.Font("Courier New", 9F);
			tbSQL.Height = 100;
			tbSQL.Dock = DockStyle.Bottom;
			f.Controls.Add(tbSQL);
			tbSQL.Leave += delegate { try { qb.SQL = tbSQL.Text; } catch (Exception x) { MessageBox.Show(x.Message); } };
			PlainTextSQLBuilder ptsb = new PlainTextSQLBuilder();
			ptsb.QueryBuilder = qb;
			ptsb.SQLUpdated += delegate { tbSQL.Text = ptsb.SQL; };
			f.Load += delegate { qb.InitializeDatabaseSchemaTree(); };
			f.FormClosed += delegate { tbSQL.Font.Dispose(); qb.Dispose(); ptsb.Dispose(); };
			f.ShowDialog();
			
		}
	}

	void OnHideStructurePaneClick(object sender, EventArgs e)
	{
		if (toolStripButtonHideStructurePane.Checked)
			EditorOptions &= ~MetadataEditorOptions.HideStructurePane;
		else
			EditorOptions |= MetadataEditorOptions.HideStructurePane;
	}

	#region Load callbacks

	void OnLoadStart(object sender, EventArgs e)
	{
		progressBarLoad.Visible = true;
		labelLoad.Visible = true;
		buttonCancelLoading.Visible = true;
		buttonCancelLoading.Focus();
		progressBarLoad.Value = 0;
	}

	void OnLoadStep(object sender, EventArgs e)
	{
		progressBarLoad.PerformStep();
		if (progressBarLoad.Value >= progressBarLoad.Maximum)
			progressBarLoad.Value = 0;
	}

	void OnLoadFinish(object sender, EventArgs e)
	{
		progressBarLoad.Visible = false;
		labelLoad.Visible = false;
		buttonCancelLoading.Visible = false;
		ShowMessageString("Metadata successfully loaded.");
	}

	#endregion Load callbacks
}
#endif
}
