using System;
using System.Reflection;
using System.Windows.Forms;
using CyviNix.SyveVio.View;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// This class stores the items of the "FROM" clause of a query
	/// </summary>
	public class SQLFromNodeList : SQLFromSource
	{
		/// <summary>
		/// List of items
		/// </summary>
		public AstNodeWithList Items = null;
		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="sqlContext">Object owner for the current item</param>
		public SQLFromNodeList(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			l.Add(typeof(SQLFromNodeList).GetField("Items", Helpers.InstanceMembers));
		}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			base.BuildSQLDirect(builder, format);
			
			if (ColumnNamesList != null)
			{
				builder.WriteSymbol("(");
				builder.AddIndent(format.IndentInPart);
				AstNodeWithList prefix = new AstNodeWithList(SQLContext);
				try
				{
					prefix.AddSymbol(",");
					prefix.AddSpace();
					ColumnNamesList.BuildList(builder, format, prefix);
				}
				finally
				{
					prefix.Dispose();
				}
				
				builder.EndIndent();
				builder.WriteSymbol(")");
			}
		}

	    public override void BuildExpression(SQLBuilder builder, SQLBuilderSelectFormat format)
	    {
	        BuildASTField(Items, builder, format);
	    }
	}
}
