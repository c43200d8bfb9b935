/*
 * Represents a sub-query made of an ordered list of child sub-query expressions, written out one
 * after another with each later child's set operator between them. A child can itself be such a
 * list, and it is then wrapped in parentheses. The list owns its children: Clear, Remove and
 * Delete dispose them, while Extract detaches a child without disposing it. Assign swaps in clones
 * of another list's children, built against this node's SQL context.
 */
using System;
using System.Collections;

namespace CyviNix.SyveVio
{
	public class SQLSubQueryExpressions : SQLSubQueryExpression
	{
		#region Members

		private ArrayList _items = new ArrayList();

		#endregion

		#region Constructors/Destructors

		public SQLSubQueryExpressions(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		#endregion

		#region Methods

		protected virtual SQLSubQueryExpression GetItem(int i)
		{
			return (SQLSubQueryExpression)_items[i];
		}

		protected virtual int GetCount()
		{
			return _items.Count;
		}

		public override void Assign(object source)
		{
			base.Assign(source);
			SQLSubQueryExpressions sq = source as SQLSubQueryExpressions;
			if (sq != null)
			{
				// Existing children are disposed before the source's children are cloned in.
				Clear();
				for (int i = 0; i < ((SQLSubQueryExpressions)source).Count; i++)
					this.Add((SQLSubQueryExpression)((SQLSubQueryExpressions)source)[i].Clone(SQLContext));
			}
		}

		public override void GetMyChildren(ArrayList l)
		{
			base.GetMyChildren(l);
			int fco_list_pos = FindFirstChildIndexForClass(typeof (SQLSubQueryExpressions));
		
			// Each child is inserted at the same position, walking backwards, so they keep their
			// order: inserting C, then B, then A gives A, B, C.
			for (int i = Count - 1; i >= 0; --i)
				l.Insert(fco_list_pos, this[i]);
		}

		private void _BuildSubExpression(SQLBuilder builder, SQLBuilderSelectFormat format, SQLSubQueryExpression expr)
		{
			// Only nested lists get parentheses, and plain selects are written bare.
			if (expr is SQLSubQueryExpressions)
				builder.WriteSymbol("(");
			expr.BuildSQL(builder, format);
			if (expr is SQLSubQueryExpressions)
				builder.WriteSymbol(")");
		}
		
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			if (Count > 0)
				_BuildSubExpression(builder, format, this[0]);
			// The operator comes from the later item, so three items give item0, op1, item1, op2,
			// item2, and item0's operator is never written.
			for (int i = 1; i < Count; i++)
			{
				builder.NewLineOrSpace(format.MainPartsFromNewLine);
				this[i].BuildUnionOperator(builder, format);
				builder.NewLineOrSpace(format.MainPartsFromNewLine);
				_BuildSubExpression(builder, format, this[i]);
			}
		}

		public virtual int Add(SQLSubQueryExpression subExpression)
		{
			return _items.Add(subExpression);
		}

		public virtual int Remove(AstNode item)
		{
			int index = _items.IndexOf(item);
			// This returns -1 when the item is absent, and then nothing is disposed.
			int resultPos = index;
			if (index != -1)
			{
				_items.RemoveAt(index);
				if (item != null)
					item.Dispose();
			}
			return resultPos;
		}

		public virtual void Delete(int index)
		{
			AstNode item = this[index];
			if (item != null)
				item.Dispose();
			_items.RemoveAt(index);
		}

		public virtual SQLSubQueryExpression Extract(SQLSubQueryExpression item)
		{
			// If the item is absent, IndexOf yields -1 and the indexer throws.
			SQLSubQueryExpression res = (SQLSubQueryExpression)_items[_items.IndexOf(item)];
			_items.Remove(item);
			return res;
		}

		public virtual SQLSubQueryExpression Extract(int index)
		{
			SQLSubQueryExpression res = (SQLSubQueryExpression)_items[index];
			_items.RemoveAt(index);
			return res;
		}

		public virtual void Clear()
		{
			for (int i = 0; i < Count; i++)
				this[i].Dispose();
			_items.Clear();
		}

		public virtual SQLSubQuerySelectExpression FirstUnionSubQuery()
		{
			SQLSubQuerySelectExpression ps = null;
			// This is a depth-first search. It returns the first element that is not a list and
			// skips nested lists that yield null.
			for (int i = 0; i < Count; i++)
			{
				SQLSubQueryExpression sq = (SQLSubQueryExpression)this[i];
				if (sq is SQLSubQueryExpressions)
				{
					ps = ((SQLSubQueryExpressions)sq).FirstUnionSubQuery();
					if (ps != null)
						return ps;
				}
				else
					return (SQLSubQuerySelectExpression)sq;
			}
			return ps;
		}
		
		#endregion

		#region Properties

		public int Count
		{
			get
			{
				return GetCount();
			}
		}

		public SQLSubQueryExpression this[int index]
		{
			get
			{
				return GetItem(index);
			}
		}

		#endregion
	}
}
