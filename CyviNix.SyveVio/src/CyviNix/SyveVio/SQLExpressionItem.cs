/*
 * Base for expression nodes. It carries a DbType that defaults to Object plus a type name, and
 * copies both in Assign before delegating to the base. It gives empty defaults for left-expression
 * removal and restore and for datasource cleanup, and IsLogical returns false, all for subclasses
 * to override.
 */
using System;

using System.Data;

namespace CyviNix.SyveVio
{
	public class SQLExpressionItem : AstNode
	{
		public DbType DataType = DbType.Object;
		public string DataTypeName;
		public SQLExpressionItem(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}
		public SQLExpressionItem Clone(BaseSQLContext sqlContext)
		{
			return (SQLExpressionItem)base.Clone(sqlContext);
		}
		public override void Assign(object source)
		{
			if (source is SQLExpressionItem) {
				DataType = ((SQLExpressionItem)source).DataType;
				DataTypeName = ((SQLExpressionItem)source).DataTypeName;
			}
			base.Assign(source);
		}
		public virtual void RemoveLExpression(SQLExpressionItem e)
		{
		}
		public virtual void RestoreLExpression(SQLExpressionItem e)
		{
		}
		public virtual bool IsLogical()
		{
			return false;
		}
		/// <summary>
		/// Builds a new binary "= " node whose left side is this item itself (not a clone) and
		/// whose right side is a constant holding the context's placeholder keyword. ei is set to
		/// this item, and the new comparison is returned.
		/// </summary>
		public virtual SQLExpressionItem FindExpressionItem(out SQLExpressionItem ei)
		{
			SQLExpressionOperatorBinary sqlExpressionOperatorBinary = new SQLExpressionOperatorBinary(SQLContext, this, "= ");
			SQLExpressionConstant sqlExpressionConstant = new SQLExpressionConstant(SQLContext);
			sqlExpressionConstant.AddKeyword(SQLContext.SQLBuilderExpression.ExpressionPlaceholderText);
			sqlExpressionOperatorBinary.RExpression = sqlExpressionConstant;
			ei = this;
			return sqlExpressionOperatorBinary;
		}
		/// <summary>
		/// The default ignores the condition format, level and parenWritten, and just writes the
		/// plain SQL.
		/// </summary>
		public virtual void BuildSQLCosmetic(SQLBuilder builder, SQLBuilderSelectFormat selectFormat, SQLBuilderConditionFormat format, int level, bool parenWritten)
		{
			BuildSQL(builder, selectFormat);
		}
		protected override void RemoveReferencesToDatasourceInternal(SQLFromSource fs)
		{
		}
	}
}
