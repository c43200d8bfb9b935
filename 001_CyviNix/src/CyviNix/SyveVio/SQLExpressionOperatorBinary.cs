/*
 * Binary operator node: the base class writes the left operand, then the operator object is
 * written, then RExpression. IsLogical counts the node as a logical term only when its operator
 * name is one of the syntax provider's comparison operators. Restoring a left expression reaches
 * both sides.
 */
namespace CyviNix.SyveVio
{
	using System;
	using System.Collections.Generic;

	public class SQLExpressionOperatorBinary : SQLExpressionOperator
	{
		/// <summary>
		/// Right operand; registered as an AST field after the base class's fields.
		/// </summary>
		public SQLExpressionItem RExpression;

		public SQLExpressionOperatorBinary(BaseSQLContext sqlContext)
			: base(sqlContext)
		{
		}

		public SQLExpressionOperatorBinary(BaseSQLContext sqlContext, SQLExpressionItem lExpression)
			: base(sqlContext, lExpression)
		{
		}

		public SQLExpressionOperatorBinary(BaseSQLContext sqlContext, string operatorName)
			: base(sqlContext, operatorName)
		{
		}

		public SQLExpressionOperatorBinary(BaseSQLContext sqlContext, SQLExpressionItem lExpression, string operatorName)
			: base(sqlContext, lExpression, operatorName)
		{
		}

		public SQLExpressionOperatorBinary(BaseSQLContext sqlContext, SQLExpressionItem lExpression, SQLOperator operatorObj)
			: base(sqlContext, lExpression, operatorObj)
		{
		}

		public SQLExpressionOperatorBinary(BaseSQLContext sqlContext, SQLExpressionItem lExpression, SQLOperator operatorObj, SQLExpressionItem rExpression)
			: base(sqlContext, lExpression, operatorObj)
		{
			this.RExpression = rExpression;
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);

			l.Add(typeof(SQLExpressionOperatorBinary).GetField("RExpression", Helpers.BF));
		}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			base.BuildSQLDirect(builder, format);

			builder.Space();
			BuildASTField(OperatorObj, builder, format);

			builder.Space(2);

			BuildASTField(this.RExpression, builder, format);
		}

		public override bool IsLogical()
		{
			List<string> comparisonOperators = new List<string>();
			this.SQLContext.SyntaxProvider.GetComparisonOperators(comparisonOperators);
			// A fresh list is filled on every call and searched by exact string match, so "="
			// counts as logical if the provider lists it, while an operator the provider does not
			// list, such as "+", does not.
			return !(comparisonOperators.IndexOf(this.OperatorObj.OperatorName) == -1);
		}

		public override void RestoreLExpression(SQLExpressionItem e)
		{
			// Restoration goes to the left side through the base class first, then to the right
			// operand if there is one.
			base.RestoreLExpression(e);

			if (this.RExpression != null)
			{
				this.RExpression.RestoreLExpression(e);
			}
		}
	}
}
