using System;
using System.Collections;
using System.Collections.Generic;
using CyviNix.SyveVio.View;
using System.Data.Common;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// This class stores the items of the "FROM" clause of a query.
	/// </summary>
	public class SQLFromGroup : SQLFromSource
	{
		
		/// <summary>
		/// Returns amount of full list items
		/// </summary>
		public int Count
		{
			get
			{
				return GetCount();
			}
		}
		
		/// <summary>
		/// Provides access to the items of the "FROM" clause of the query.
		/// </summary>
		public SQLFromSource this[int index]
		{
			get
			{
				return GetItem(index);
			}
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="sqlContext">Object owner for the current item</param>
		public SQLFromGroup(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		/// <summary>
		/// Stores items of the "FROM" clause
		/// </summary>
		public List<SQLFromSource> Items = new List<SQLFromSource>();

		public override void Dispose()
		{
			base.Dispose();
			Items.Clear();
			Items = null;
		}

        private int GetCount()
		{
			return Items.Count;
		}

		private SQLFromSource GetItem(int index)
		{
			return (Items[index]);
		}

		public override void Assign(object source)
		{
			base.Assign(source);
			
			if (source is SQLFromGroup)
			{
				Clear();
				for (int i = 0; i < ((SQLFromGroup)source).Count; i++)
				{
					Add(((SQLFromGroup)source).Items[i].Clone(SQLContext));
				}
			}
		}
		
		public override void GetMyChildren(ArrayList l)
		{
			base.GetMyChildren(l);

			int insert = FindFirstChildIndexForClass(typeof(SQLFromGroup));
			for (int i = Count - 1; i >= 0; i--)
			{
				l.Insert(insert, this[i]);
			}
		}

		private void BuildSQLBraced(SQLBuilder builder, SQLBuilderSelectFormat format, SQLFromSource fs)
		{
			SQLFromGroup fsg = fs as SQLFromGroup;
			if (fsg != null)
			{
				builder.WriteSymbol("(");
				fs.BuildSQL(builder, format);
				builder.WriteSymbol(")");
				return;
			}

			fs.BuildSQL(builder, format);
		}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			for (int i = 0; i < Count; i++)
			{
				if (i > 0)
				{
					SQLJoinKind jk = Items[i].JoinKind;
					if (jk != null)
					{
						builder.NewLineOrSpace(format.FromClauseFormat.NewLineAfterDatasource);
					}
					else
					{
						bool atc = format.FromClauseFormat.NewLineBeforeComma;
						if (atc)
							builder.NewLine();
					}
					Items[i].BuildJoinOperator(builder, format);
					if (Items[i].JoinKind == null)
					{
						builder.NewLineOrSpace(!format.FromClauseFormat.NewLineBeforeComma && (format.FromClauseFormat.NewLineAfterJoin || format.FromClauseFormat.NewLineAfterDatasource));
					}
					else
					{
						builder.NewLineOrSpace(format.FromClauseFormat.NewLineAfterJoin);
					}
				}
				BuildSQLBraced(builder, format, Items[i]);
				if (Items[i].JoinOn != null)
				{
					builder.AddIndent(format.IndentInPart);
					builder.NewLineOrSpace(format.FromClauseFormat.NewLineBeforeJoinExpression);
					builder.WriteKeyword("ON");
					builder.Space();
					Items[i].JoinOn.BuildSQLCosmetic(builder, format, format.FromClauseFormat.JoinConditionFormat, 0, false);
					builder.EndIndent();
				}
			}
		}

		public override void BuildExpression(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			BuildSQLDirect(builder,format);
		}

		/// <summary>
		/// Adds an item to the end of the list 
		/// </summary>
		/// <param name="joined">An item to be added</param>
		/// <returns>The index of the element added to the list</returns>
		public int Add(SQLFromSource joined)
		{
			Items.Add(joined);
			return Items.Count - 1;
		}
		
		/// <summary>
		/// Searches and returns the index of the element in the "FROM" clause of the query.
		/// </summary>
		/// <param name="fs">The FromSource object</param>
		/// <returns>The index of the item in the list.</returns>
		public int IndexOf(SQLFromSource fs)
		{
			return Items.IndexOf(fs);
		}
		
		/// <summary>
		/// Deletes an item in the "FROM" clause of the query.
		/// </summary>
		/// <param name="index">The index of item to be deleted.</param>
		public void Delete(int index)
		{
			AstNode obj = this[index];
			Items.RemoveAt(index);
			if (obj != null)
				obj.Dispose();
		}
		
		/// <summary>
		/// Excludes an item from the list without releasing the item
		/// </summary>
		/// <param name="item">The item to be excluded</param>
		/// <returns>The excluded item, or null if it is not in the list</returns>
		public SQLFromSource Extract(SQLFromSource item)
		{
			int i = Items.IndexOf(item);
			if (i != -1)
			{
				Items.RemoveAt(i);
				return item;
			}
			return null;
		}

		/// <summary>
		/// Extracts item from the "FROM" clause of the query. The memory occupied by an object is not released.
		/// </summary>
		/// <param name="index">The index of the item from the list of "FROM" clause</param>
		/// <returns>Removed from the list item which may be added to other query. The memory is not released</returns>
		public SQLFromSource Extract(int index)
		{
			if (index >= 0 && index < Items.Count)
			{
				SQLFromSource joined = Items[index];
				Items.RemoveAt(index);
				return joined;
			}
			
			return null;
		}
		
		/// <summary>
		/// Clears the list and releases it
		/// </summary>
		public void Clear()
		{
			for (int i = 0; i < Count; i++)
			{
				SQLFromSource obj = this[i];
				obj.Dispose();
			}
			
			Items.Clear();
		}
		
		public override void CalcFieldList(ArrayList cteList, ArrayList fromSourcesList, bool calcFieldUsageStats)
		{
			FieldList.Clear();
		}
	}
}
