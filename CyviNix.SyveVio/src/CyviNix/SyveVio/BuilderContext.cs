namespace CyviNix.SyveVio
{
	/// <summary>
	/// The state handed to the sub-query proxies while a query's AST is split into its visual sub-queries.
	/// </summary>
	public class BuilderContext
	{
		/// <summary>The element that owns the AST being split.</summary>
		public ControlOwner Owner { get; set; }

		/// <summary>The root node of the AST being split.</summary>
		public AstNode RootNode { get; set; }

		/// <summary>The query builder the new sub-queries belong to.</summary>
		public QueryBuilder QueryBuilder { get; set; }
	}
}
