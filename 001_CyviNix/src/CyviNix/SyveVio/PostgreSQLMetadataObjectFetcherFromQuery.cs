/*
 * Marks a PostgreSQL metadata row as a system object when its name column begins with "pg_".
 */
using System;
using System.Data;

namespace CyviNix.SyveVio
{
	internal class PostgreSQLMetadataObjectFetcherFromQuery : MetadataObjectFetcherFromQuery
	{
		public PostgreSQLMetadataObjectFetcherFromQuery(MetadataList objects, MetadataLoadingOptions loadingOptions) : base(objects, loadingOptions)
		{
		}

		protected override bool CalcSystemFlag()
		{
			bool result = false;
			// A name shorter than three characters makes Substring throw, and the catch leaves the
			// result false.
			try
			{
				if (NameField != -1)
					result = Convert.ToString(DataReader.GetValue(NameField)).Substring(0, 3) == "pg_";
			}
			catch (ArgumentOutOfRangeException)
			{
			}
			return result;
		}
	}
}
