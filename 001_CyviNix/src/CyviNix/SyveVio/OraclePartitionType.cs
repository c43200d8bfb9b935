namespace CyviNix.SyveVio
{
	/// <summary>
	/// Enumerates Oracle partition kinds.
	/// </summary>
	public enum OraclePartitionType
	{
		/// <summary>
		/// PARTITION.
		/// </summary>
		Partition,
		/// <summary>
		/// SUBPARTITION.
		/// </summary>
		SubPartition
	}
}
