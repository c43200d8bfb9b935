using System;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Describes the LIMIT clause of a query
	/// </summary>
	/// <remarks>
	///   <para><b>Usage example:</b></para>
	/// 	<para><c>SELECT * FROM Customers LIMIT 5</c></para>
	/// </remarks>
	public class SQLLimit : AstNode
	{
		/// <summary>
		/// Stores the count of rows to be displayed in the query result
		/// </summary>
		public int Limit = 0;
		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="sqlContext">Object owner for the current object</param>
		public SQLLimit(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}
		
		
		/// <summary>
		/// Copies the source object to the current
		/// </summary>
		/// <param name="source">Source object which is copied to the current</param>
		public override void Assign(object source)
		{
			base.Assign(source);
			
			if (source is SQLLimit)
			{
				Limit = ((SQLLimit)source).Limit;
			}
		}
		
		/// <summary>
		/// The method generates the correct SQL string for the item
		/// </summary>
		/// <param name="builder">SQL builder</param>
		/// <param name="format">SQL formatting</param>
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			builder.NewLineOrSpace(format.MainPartsFromNewLine);
			builder.WriteKeyword("LIMIT");
			builder.Space();
			builder.AddIndent(format.IndentInPart);
			builder.WriteNumber(Limit.ToString());
			builder.EndIndent();
		}
	}
}
