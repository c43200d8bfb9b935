/*
 * Flags a metadata row as a system object when its name starts with "pg_".
 */
using System;
using System.Data.Common;


namespace CyviNix.SyveVio
{
	internal class PostgreSQLMetadataObjectFetcherFromDatatable: MetadataObjectFetcherFromDatatable
	{
		public PostgreSQLMetadataObjectFetcherFromDatatable(MetadataList objects, MetadataLoadingOptions loadingOptions) : base(objects, loadingOptions)
		{
		}

		protected override bool CalcSystemFlag()
		{
			bool result = false;
			try
			{
				// A NameField of -1 skips the check and returns false; a name shorter than three
				// characters makes Substring throw, and the catch also leaves false.
				if (NameField != -1)
					result = ((string)Datatable.Rows[row][this.NameField]).Substring(0, 3) == "pg_";
			}
			catch (ArgumentOutOfRangeException) {}
			return(result);
		}
	}
}
