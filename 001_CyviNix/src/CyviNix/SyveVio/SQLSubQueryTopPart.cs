/*
 * Define AST nodes for a subquery TOP clause: the base holds an optional WITH TIES part, and the
 * rows node adds a count and an optional START AT value. Each GetASTFields calls the base first,
 * then appends its own fields, looked up by reflection. BuildSQLDirect writes TOP, the count,
 * START AT and WITH TIES, in that order.
 */
using System.Reflection;


namespace CyviNix.SyveVio
{
	/// <summary>
	/// Used by SQL parser and syntax builder.
	/// </summary>
	public class SQLSubQueryTopPart : AstNode
	{
		#region Fields

		public SQLSubQueryTopWithTies WithTies;
		#endregion

		#region Constructor

		public SQLSubQueryTopPart(BaseSQLContext sqlContext)
			: base(sqlContext)
		{
		}
		#endregion

		#region Protected methods

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);

			// The string must match the field's declared name exactly, or GetField finds no field.
			l.Add(GetType().GetField("WithTies", Helpers.ReflectionBindingFlags));
		}
		#endregion
	}

	/// <summary>
	/// Used by SQL parser and syntax builder.
	/// </summary>
	public class SQLSubQueryTopRows : SQLSubQueryTopPart
	{
		#region Fields

		public SQLExpressionItem Count;
		public AstTokenNumber Starting;
		/// <summary>The START AT row as an expression (2.x); Starting holds it as a number token (1.x).</summary>
		public SQLExpressionItem Start;
		#endregion

		#region Constructor

		public SQLSubQueryTopRows(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}
		#endregion

		#region Protected methods

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);

			l.Add(GetType().GetField("Count", Helpers.ReflectionBindingFlags));
			l.Add(GetType().GetField("Starting", Helpers.ReflectionBindingFlags));
			l.Add(GetType().GetField("Start", Helpers.ReflectionBindingFlags));
		}
		#endregion

		#region Public methods
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			builder.WriteKeyword("TOP");
			builder.Space();
			BuildASTField(Count, builder, format);
			// START AT is written only when either start field is set; for example, a count of 10
			// with Starting 5 gives "TOP 10 START AT 5".
			if (Starting != null || Start != null)
			{
				builder.Space();
				builder.WriteKeyword("START");
				builder.Space();
				builder.WriteKeyword("AT");
				builder.Space();
				// If both are set, Starting is used and Start is ignored.
				if (Starting != null)
					Starting.BuildSQL(builder, format);
				else
					Start.BuildSQL(builder, format);
			}
			// WITH TIES always comes last, after any START AT.
			if (WithTies != null)
			{
				builder.Space();
				WithTies.BuildSQL(builder,format);
			}
		}
		#endregion
	}
}
