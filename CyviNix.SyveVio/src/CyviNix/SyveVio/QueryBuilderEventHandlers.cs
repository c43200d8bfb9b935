using System.Drawing;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// SyveVio event declaration
	/// </summary>
	public delegate void FocusedDesignPaneControlChangedEventHandler(IDesignPane sender, Control control);

	/// <summary>
	/// SyveVio event declaration
	/// </summary>
	public delegate void DataSourceAddingEventHandler(SQLFromSource fromObject, Point where, ref bool abort);

	/// <summary>
	/// SyveVio event declaration
	/// </summary>
	public delegate void DataSourceAddedEventHandler(DataSource dataSource);

	/// <summary>
	/// SyveVio event declaration
	/// </summary>
	public delegate void DataSourceDeletingEventHandler(DataSource dataSource, ref bool abort);

	/// <summary>
	/// SyveVio event declaration
	/// </summary>
	public delegate void GetDataSourceFieldToolTipTextEventHandler(DataSource dataSource, MetadataField metadataField, ref string tooltipText);

	/// <summary>
	/// SyveVio event declaration
	/// </summary>
	public delegate void GetDatabaseSchemaTreeToolTipTextEventHandler(MetadataItem metadataItem, ref string tooltipText);

	/// <summary>
	/// SyveVio event declaration
	/// </summary>
	public delegate void BeforeQuickSearchStartedEventHandler(QueryBuilder sender, string searchString, ref bool cancel);

	/// <summary>
	/// SyveVio event declaration
	/// </summary>
	public delegate void CteTabRenamingEventHandler(SubQuery subQuery, ref bool cancel);

	/// <summary>
	/// SyveVio event declaration
	/// </summary>
	public delegate void CteTabRenamedEventHandler(SubQuery subQuery);
}
