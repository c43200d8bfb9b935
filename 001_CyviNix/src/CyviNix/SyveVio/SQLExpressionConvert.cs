/*
 * Renders a call of the form Convert(type, value[, style]): the target type comes first, then the
 * base type-cast output as the second argument, then Style only when it is set.
 */
using System;

namespace CyviNix.SyveVio
{
	public class SQLExpressionConvert : SQLExpressionTypeCast
	{
		/// <summary>
		/// Optional third argument; when it is null, neither it nor its leading comma is written.
		/// </summary>
		public AstTokenNumber Style;
		
		public SQLExpressionConvert(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			
			l.Add(typeof(SQLExpressionConvert).GetField("Style"));
		}
		
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			builder.WriteKeyword("Convert");
			builder.WriteSymbol("(");
			
			this.BuildASTField(CastToType, builder, format);
			
			builder.WriteSymbol(",");
			
			base.BuildSQLDirect(builder, format);

			if (this.Style != null)
			{
				builder.WriteSymbol(",");
				this.Style.BuildSQL(builder, format);
			}
			
			builder.WriteSymbol(")");			
		}
	}
}
