using System;
using System.Data;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

/// <summary>
/// Fetches the object names from a query and marks names with the system prefix as system objects.
/// </summary>
internal class SystemObjectMetadataFetcher : MetadataObjectFetcherFromQuery
{
    public SystemObjectMetadataFetcher(MetadataList objects, MetadataLoadingOptions loadingOptions) : base(objects, loadingOptions)
    {
    }

    protected override bool CalcSystemFlag()
    {
        bool res = false;

        try
        {
            if (NameField != -1)
                res = Convert.ToString(DataReader.GetValue(NameField)).Substring(0, 3) == "mdf";
        }
        catch (ArgumentOutOfRangeException)
        {
        }

        return res;
    }
}
}
