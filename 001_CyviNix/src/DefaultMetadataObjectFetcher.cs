/*
 * A query-based metadata fetcher whose Init runs the base setup first and then sets NameField to
 * 0, replacing any value the base set.
 */
using System.Windows.Forms;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

class DefaultMetadataObjectFetcher : MetadataObjectFetcherFromQuery
{
	public DefaultMetadataObjectFetcher(MetadataList objects, MetadataLoadingOptions loadingOptions) : base(objects, loadingOptions)
	{
	}
	
	public override void Init()
	{
		base.Init();
		this.NameField = 0;
	}
}
}
