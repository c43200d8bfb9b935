/*
 * Runs the base Init first and then sets NameField to 0, so the zero is the value left once
 * initialization ends.
 */
namespace CyviNix.SyveVio
{
    internal class MySQLMetadataObjectFetcherFromQuery : MetadataObjectFetcherFromQuery
    {
        public MySQLMetadataObjectFetcherFromQuery(MetadataList objects, MetadataLoadingOptions loadingOptions) : base(objects, loadingOptions)
        {
        }

        public override void Init()
        {
            base.Init();

            NameField = 0;
        }
    }
}
