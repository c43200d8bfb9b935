using System;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Delegate that creates a metadata object for the given parent
	/// </summary>
	public delegate MetadataBase MetadataBaseDelegate(MetadataBase parent, BaseSQLContext sqlContext);
}
