/*
 * Writes the operand through the base class, then appends an Informix bracket substring suffix.
 * For example, with First "1" and Last "3" on column c, the output is "c [1,3]". Assign copies
 * both bounds.
 */
namespace CyviNix.SyveVio
{
	/// <summary>
	/// This class represents Informix SQL substring operator
	/// </summary>
	public class InformixSQLSubstringOperator : SQLExpressionOperation
	{

		#region -=  Fields section  =-

		public string First;
		public string Last;

		#endregion -=  Fields section  =-

		public InformixSQLSubstringOperator(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		public InformixSQLSubstringOperator(BaseSQLContext sqlContext, SQLExpressionItem lExpression) : base(sqlContext, lExpression)
		{
		}

		public override void Assign(object source)
		{
			base.Assign((object) source);
			if (source is InformixSQLSubstringOperator)
			{
				First = ((InformixSQLSubstringOperator) source).First;
				Last = ((InformixSQLSubstringOperator) source).Last;
			}
		}

		// builds the SQL for specific expression object
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			base.BuildSQLDirect(builder, format);

			builder.WriteSymbol(" [");
			// Both bounds are stored as text and passed directly to WriteNumber.
			builder.WriteNumber(First);
			builder.WriteSymbol(",");
			builder.WriteNumber(Last);
			builder.WriteSymbol("]");

		}

	}
}
