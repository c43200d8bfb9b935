using System.Xml.Serialization;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// <para>
	/// Class that represents default table query mode (actually no additional attribute is used).
	/// </para>
	/// </summary>

	
	public class SQLSubQuerySelectModeDefault : SQLSubQuerySelectMode
	{

		/// <summary>
		/// Adds nothing to SQLSubQuerySelectMode; only the type marks the default mode.
		/// </summary>
		public SQLSubQuerySelectModeDefault(BaseSQLContext sqlContext)
			: base(sqlContext)
		{
		}
	}
}
