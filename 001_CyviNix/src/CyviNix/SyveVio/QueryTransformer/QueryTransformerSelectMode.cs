namespace CyviNix.SyveVio.QueryTransformer
{
	/// <summary>
	/// Select mode of the transformed query.
	/// </summary>
	public enum QueryTransformerSelectMode
	{
		/// <summary>
		/// As in the original query.
		/// </summary>
		Default,
		/// <summary>
		/// SELECT ALL.
		/// </summary>
		All,
		/// <summary>
		/// SELECT DISTINCT.
		/// </summary>
		Distinct
	}
}
