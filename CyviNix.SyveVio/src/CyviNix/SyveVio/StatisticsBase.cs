/*
 * Tracks whether a query part's statistics are current. InvalidateStatistics clears the flag and
 * lets subclasses react, while SetStatisticsValid sets it. EnsureStatisticsLoaded asks the owner
 * to revalidate only while the flag is clear.
 */
namespace CyviNix.SyveVio
{
	using System;

	public class StatisticsBase : IDisposable
	{
		private readonly ControlOwner queryPart;
		private bool isStatisticsValid;

		public ControlOwner QueryPart => this.queryPart;

		public bool IsStatisticsValid => this.isStatisticsValid;

		public StatisticsBase(ControlOwner queryPart)
		{
			this.queryPart = queryPart;
		}

		public virtual void Dispose()
		{
		}

		protected virtual void SetStatisticsInvalidInternal()
		{
		}

		internal void InvalidateStatistics()
		{
			this.isStatisticsValid = false;

			this.SetStatisticsInvalidInternal();
		}

		protected void SetStatisticsValid()
		{
			this.isStatisticsValid = true;
		}

		internal void EnsureStatisticsLoaded()
		{
			if (!this.IsStatisticsValid)
			{
				this.QueryPart.EnsureStatisticsValid();
			}
		}
	}
}
