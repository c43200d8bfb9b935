namespace CyviNix.SyveVio
{
	/// <summary>
	/// The base class for abstract join type.
	/// </summary>
	public class SQLJoinKind : AstNode
	{
		/// <summary>
		/// Initializes a new instance of the SQLJoinKind class using the specified SQL build context.
		/// </summary>
		/// <param name="sqlContext">The SQL build context to initialize.</param>
		public SQLJoinKind(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		/// <summary>
		/// Defines whether the current join type is LEFT OUTER.
		/// </summary>
		public virtual bool IsLeftOuter()
		{
			// Returns false here; only a subclass that overrides this reports a LEFT OUTER join.
			return false;
		}

		/// <summary>
		/// Defines whether the current join type is RIGHT OUTER.
		/// </summary>
		public virtual bool IsRightOuter()
		{
			// Returns false here, so a plain join kind is neither left nor right outer unless a
			// subclass says so.
			return false;
		}
	}
}
