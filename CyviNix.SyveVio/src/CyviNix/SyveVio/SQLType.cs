namespace CyviNix.SyveVio
{
	/// <summary>
	/// SQLType is a base class for SQL types.
	/// </summary>
	public class SQLType : AstNode
	{
		/// <summary>Initializes a new instance of the <see cref="SQLType"/> class.</summary>
		/// <param name="sqlContext">Owner SQL context for this expression.</param>
		public SQLType(BaseSQLContext sqlContext)
			: base(sqlContext)
		{
		}
	}

	/// <summary>
	/// SQLTypeStandard class is used to represent standard SQL types simple definitions (without parameters) or with any parameters (count and types).
	/// <para>Member properties:    Tokens (AstNodeWithList), </para>
	/// </summary>
	public class SQLTypeStandard : SQLType
	{
		/// <summary>
		/// This class holds all type's parameters
		/// </summary>
		public AstNodeWithList Tokens;

		/// <summary>Initializes a new instance of the <see cref="SQLTypeStandard"/> class.</summary>
		/// <param name="sqlContext">Owner SQL context for this expression.</param>
		public SQLTypeStandard(BaseSQLContext sqlContext)
			: base(sqlContext)
		{
		}

		/// <summary>
		/// Returns ast fields.
		/// </summary>
		/// <param name="l">AstFieldList class (i.e. field list)</param>
		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			l.Add(typeof(SQLTypeStandard).GetField("Tokens", Helpers.ReflectionBindingFlags));
		}

		/// <summary>
		/// Builds the SQL iternally by calling functions of SQLBuilder class.
		/// </summary>
		/// <param name="builder">The SQLBuilder object.</param>
		/// <param name="format">SQL building option.</param>
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			if (Tokens != null)
				Tokens.BuildSQL(builder, format);
		}
	}

	/// <summary>
	/// SQLTypeUser class is used to represent user types in the formw-log-name or or server-log-database-name-schema-name-type-name.
	/// <para>Member properties:    TypeName (SQLQualifiedName) </para>
	/// </summary>
	public class SQLTypeUser : SQLType
	{
		/// <summary>
		/// SQLQualifiedName object that holds the type name.
		/// </summary>
		public SQLQualifiedName TypeName;

		/// <summary>Initializes a new instance of the <see cref="SQLTypeUser"/> class.</summary>
		/// <param name="sqlContext">Owner SQL context for this expression.</param>
		public SQLTypeUser(BaseSQLContext sqlContext)
			: base(sqlContext)
		{
		}

		/// <summary>
		/// Returns ast fields.
		/// </summary>
		/// <param name="l">AstFieldList class (i.e. field list)</param>
		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			l.Add(typeof (SQLTypeUser).GetField("TypeName", Helpers.ReflectionBindingFlags));
		}

		/// <summary>
		/// Builds the SQL iternally by calling functions of SQLBuilder class.
		/// </summary>
		/// <param name="builder">The SQLBuilder object.</param>
		/// <param name="format">SQL building option.</param>
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			BuildASTField(TypeName, builder, format);
		}
	}

	/// <summary>Can be reference by Visitor pattern</summary>
	public class SQLTypeWithTypeBase : SQLType
	{
		/// <summary>The SQL type</summary>
		public SQLType SQLType;
		
		/// <summary>Initializes a new instance of the <see cref="SQLTypeWithTypeBase"/> class.</summary>
		/// <param name="sqlContext">Owner SQL context for this expression.</param>
		public SQLTypeWithTypeBase(BaseSQLContext sqlContext)
			: base(sqlContext)
		{
		}

		/// <summary>
		/// Returns ast fields.
		/// </summary>
		/// <param name="l">AstFieldList class (i.e. field list)</param>
		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			l.Add(typeof (SQLTypeWithTypeBase).GetField("SQLType", Helpers.ReflectionBindingFlags));
		}
	}
}
