using System;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Represents Oracle SQL hierarchical query clause
	/// </summary>
	public class OracleSQLHierarchicalQueryClause2 : OracleSQLHierarchicalQueryClause
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="OracleSQLHierarchicalQueryClause2"/> class.
		/// </summary>
        /// <param name="sqlContext">Object represents SQL Context on server</param>
        public OracleSQLHierarchicalQueryClause2(BaseSQLContext sqlContext)
            : base(sqlContext)
		{
		}

		/// <summary>
		/// Builds hierarchial query clause source code to visitor
		/// </summary>
		/// <param name="builder">Object represents the visitor</param>
		/// <param name="format">Object represents SQL format which should be used during making of source code text</param>
        public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			// CONNECT BY is written before START WITH. The separator goes in only when ConnectBy
			// is set, so a lone START WITH gets no leading line break or space, and the format's
			// MainPartsFromNewLine setting picks which one is used.
			BuildConnectBy(builder, format);
			if (this.ConnectBy != null)
				builder.NewLineOrSpace(format.MainPartsFromNewLine);
			BuildStartWith(builder, format);
		}
	}
}
