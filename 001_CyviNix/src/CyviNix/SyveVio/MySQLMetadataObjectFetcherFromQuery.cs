namespace CyviNix.SyveVio
{
    internal class MySQLMetadataObjectFetcherFromQuery : MetadataObjectFetcherFromQuery
    {
        public MySQLMetadataObjectFetcherFromQuery(BaseSQLContext sqlContext) : base(sqlContext)
        {
        }

        /// <summary>
        /// Names are read from result column 0 after the base setup.
        /// </summary>
        public override void Init()
        {
            base.Init();

            NameField = 0;
        }
    }
}
