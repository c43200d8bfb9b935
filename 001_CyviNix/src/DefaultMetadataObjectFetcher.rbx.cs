using System.Windows.Forms;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

class DefaultMetadataObjectFetcher : MetadataObjectFetcherFromQuery
{
	public DefaultMetadataObjectFetcher(BaseSQLContext sqlContext) : base(sqlContext)
	{
	}
	
	public override void Init()
	{
		base.Init();
		this.NameField = 0;
	}
}
}
