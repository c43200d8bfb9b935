/*
 * An ORDER BY clause whose items are SQLOrderByItem nodes in Items. BuildOrderByKeywords writes
 * order [siblings] by, and BuildSQLDirect writes only the item list. Assign copies the Siblings
 * flag.
 */
using CyviNix.SyveVio;

namespace CyviNix.SyveVio
{
	public class SQLOrderByClause: AstNodeWithList
	{
		/// <summary>
		/// Adds the siblings keyword between order and by.
		/// </summary>
		public bool Siblings = false;

		/// <summary>
		/// Items are cast on read, so a non-SQLOrderByItem entry throws InvalidCastException.
		/// </summary>
		public SQLOrderByItem this[int index]
		{
			get
			{
				return GetItem(index);
			}
			set
			{
				SetItem(index, value);
			}
		}
	
		public SQLOrderByClause(BaseSQLContext sqlContext):base(sqlContext)
		{
		}

	    public override void Assign(object source)
	    {
	        base.Assign(source);
            if (source is CyviNix.SyveVio.SQLOrderByClause)
                this.Siblings = ((CyviNix.SyveVio.SQLOrderByClause) source).Siblings;
        }

	    public SQLOrderByItem GetItem(int index)
	    {
	        return (SQLOrderByItem) Items[index];
	    }

	    public void SetItem(int index, SQLOrderByItem value)
	    {
	        Items[index] = value;
	    }

	    /// <summary>
	    /// No list format is passed, so items are separated by a comma and a space.
	    /// </summary>
	    public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
	    {
	        BuildOrderByList(builder, format, null);
	    }

	    public void BuildOrderByKeywords(CyviNix.SyveVio.SQLBuilder builder,
	        CyviNix.SyveVio.SQLBuilderSelectFormat format)
	    {
	        builder.WriteKeyword("order");
            if (this.Siblings)
            {
                builder.Space();
                builder.WriteKeyword("siblings");
	        }
	        builder.Space();
	        builder.WriteKeyword("by");
	    }

	    /// <summary>
	    /// Builds the separator node from listFormat. A null listFormat gives a comma followed by a
	    /// space.
	    /// </summary>
	    public void BuildOrderByList(CyviNix.SyveVio.SQLBuilder builder,
            CyviNix.SyveVio.SQLBuilderSelectFormat format,
            CyviNix.SyveVio.SQLBuilderItemListFormat listFormat)
	    {
	        using (AstNodeWithList node = new AstNodeWithList(SQLContext))
	        {
	            if ((listFormat != null) && listFormat.NewLineBeforeComma)
	                node.NewLine();
	            node.AddSymbol(",");

	            if ((listFormat != null) && listFormat.NewLineAfterItem)
	                node.AddNewLine();
	            else
	                node.AddSpace();

                BuildList(builder, format, node);
	        }
	    }
	}

}
