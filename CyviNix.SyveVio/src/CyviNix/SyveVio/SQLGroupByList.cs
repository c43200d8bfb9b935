/*
 * Writes the contents of a GROUP BY list: its items, or * when GroupByStar is set. The output is
 * wrapped in Cube(...) or Rollup(...) according to GroupByType. The GROUP BY keywords come
 * separately from BuildGroupByKeywords.
 */
using System.Windows.Forms;
using CyviNix.SyveVio;

namespace CyviNix.SyveVio
{
	public class SQLGroupByList: SQLExpressionList
	{

		/// <summary>
		/// None writes the list bare; any other value adds parentheses around it.
		/// </summary>
		public SQLGroupByType GroupByType = SQLGroupByType.None;

		/// <summary>
		/// When true, * is written instead of the items.
		/// </summary>
		public bool GroupByStar = false;

	
		public SQLGroupByList(BaseSQLContext sqlContext):base(sqlContext)
		{
		}

	    public override void Assign(object source)
	    {
	        base.Assign(source);

            SQLGroupByList src = source as SQLGroupByList;
            if (src != null)
            {
	            this.GroupByStar = src.GroupByStar;
	            this.GroupByType = src.GroupByType;
	        }
	    }

        public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
	    {
            switch (this.GroupByType)
            {
                case SQLGroupByType.None:
                    break;

                // Any non-None type opens a parenthesis; a type other than Cube or Rollup gets the
                // parenthesis without a keyword.
                default:
                    if (this.GroupByType == SQLGroupByType.Cube)
                        builder.WriteKeyword("Cube");
                    else if (this.GroupByType == SQLGroupByType.Rollup)
                        builder.WriteKeyword("Rollup");
                    builder.WriteSymbol("(");
                    break;
            }
            if (!this.GroupByStar)
            {
                // Builds the separator node placed between items: an optional newline, a comma,
                // then a newline or a space, according to format.GroupByFormat. The using block
                // disposes it after BuildList.
                using (AstNodeWithList node = new AstNodeWithList(this.SQLContext))
                {
                    if (format.GroupByFormat.NewLineBeforeComma) node.AddNewLine();
                    node.AddSymbol(",");
                if (format.GroupByFormat.NewLineAfterItem) node.AddNewLine(); else node.AddSpace();
                    BuildList(builder, format, node);
                }
            }
            else
                builder.WriteSymbol("*");

            // The closing parenthesis follows the same None test as the opening one, so the two
            // always match.
            switch (this.GroupByType)
            {
                case SQLGroupByType.None:
                    break;

                default:
                    builder.WriteSymbol(")");
                    break;
            }
        }

        /// <summary>
        /// Writes the keywords without consulting format.
        /// </summary>
        public void BuildGroupByKeywords(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            builder.WriteKeyword("Group");
            builder.Space();
            builder.WriteKeyword("By");
        }
	}

}
